CREATE VIEW ShownAggregateDocumentRegisterView AS
SELECT o.Id,
       o.Person_Id,
       o.Inspectorate_Id,
       o.OperationDate,
       (SELECT GROUP_CONCAT(ad.AggregateDocumentTypeName ORDER BY ad.Id SEPARATOR '; ')
        FROM AggregateDocument ad WHERE ad.CarOperation_Id = co.Id) AS DocumentName,
       (SELECT GROUP_CONCAT(ad.Number ORDER BY ad.Id SEPARATOR '; ')
        FROM AggregateDocument ad WHERE ad.CarOperation_Id = co.Id) AS IssuedAggregateDocument,
       (SELECT GROUP_CONCAT(ad.Issued ORDER BY ad.Id SEPARATOR '; ')
        FROM AggregateDocument ad WHERE ad.CarOperation_Id = co.Id) AS Issued,
       (SELECT MIN(ad.IssueDate) FROM AggregateDocument ad WHERE ad.CarOperation_Id = co.Id) AS IssueDate,
       COALESCE(NULLIF(c.Name, ''), cn.Name) AS CarName,
       m.Name AS Mark,
       (SELECT GROUP_CONCAT(at.Name ORDER BY ad.Id SEPARATOR '; ')
        FROM AggregateDocument ad JOIN AggregateType at ON at.Id = ad.AggregateType_Id
        WHERE ad.CarOperation_Id = co.Id) AS AggregateName,
       CASE WHEN gsd.Id IS NOT NULL THEN CONCAT_WS(' ', LPAD(gsd.Number, 4, '0'), NULLIF(gsdb.Serie, ''), LPAD(gst.Code, 2, '0')) WHEN NULLIF(co.ReissueGRZ, '') IS NOT NULL THEN co.ReissueGRZ WHEN co.GrzNumber IS NOT NULL THEN CONCAT_WS(' ', LPAD(co.GrzNumber, 4, '0'), NULLIF(co.GrzSerie, ''), LPAD(co.GrzCode, 2, '0')) END AS IssuedGrz,
       CASE WHEN ph.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, '')) ELSE p.Name END AS PersonName,
       o.Note
FROM CarOperation co
JOIN Operation o ON o.Id = co.Id
JOIN Car c ON c.Id = co.Car_Id
LEFT JOIN Mark m ON m.Id = c.Mark_Id
LEFT JOIN CarName cn ON cn.Id = m.CarName_Id
LEFT JOIN OperationSpecialDocument gosd ON gosd.Id = (SELECT MAX(x.Id) FROM OperationSpecialDocument x
                                                     WHERE x.Operation_Id = co.Id AND x.SpecialDocumentType_Id = 4)
LEFT JOIN SpecialDocument gsd ON gsd.Id = gosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock gsdb ON gsdb.Id = gsd.SpecialDocumentBlock_Id
LEFT JOIN Subtype gst ON gst.Id = gsdb.Subtype_Id
LEFT JOIN Person p ON p.Id = o.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
WHERE EXISTS (SELECT 1 FROM AggregateDocument x WHERE x.CarOperation_Id = co.Id)
