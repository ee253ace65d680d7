CREATE VIEW CarImnsViewError AS
SELECT v.Id,
       ie.Id AS ImnsExport_Id,
       ie.Error,
       ie.FileName,
       ie.ExportDate
FROM CarImnsView v
JOIN ImnsExport ie ON ie.Id = (SELECT MAX(x.Id)
                               FROM ImnsExport x
                               WHERE (x.CarOperation_Id = v.Id OR x.CarDeregistrationOperation_Id = v.Id)
                                 AND NULLIF(x.Error, '') IS NOT NULL)
