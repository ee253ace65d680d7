CREATE VIEW WorkOnLineView AS
SELECT i.Id,
       i.Id AS Inspectorate_Id,
       0 AS CountValue
FROM Inspectorate i
