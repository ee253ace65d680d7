CREATE VIEW AttractionView AS
SELECT i.Id,
       i.Id AS insp_Inspectorate_Id,
       0 AS TotalCount,
       0 AS AccountingCount,
       0 AS CountArchive,
       0 AS PresentCheckupCount,
       0 AS HasCheckupCount
FROM Inspectorate i
