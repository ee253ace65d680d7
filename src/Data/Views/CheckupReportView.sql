CREATE VIEW CheckupReportView AS
SELECT o.Id,
       i.Code AS InspectorateCode,
       CASE WHEN ph.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, '')) ELSE p.Name END AS Name,
       COALESCE(NULLIF(c.Name, ''), cn.Name) AS CarName,
       m.Name AS Mark,
       CASE WHEN gsd.Id IS NOT NULL THEN CONCAT_WS(' ', LPAD(gsd.Number, 4, '0'), NULLIF(gsdb.Serie, ''), LPAD(gst.Code, 2, '0')) WHEN NULLIF(co.ReissueGRZ, '') IS NOT NULL THEN co.ReissueGRZ WHEN co.GrzNumber IS NOT NULL THEN CONCAT_WS(' ', LPAD(co.GrzNumber, 4, '0'), NULLIF(co.GrzSerie, ''), LPAD(co.GrzCode, 2, '0')) END AS Grz,
       o.OperationDate,
       cr.Name AS ResultName,
       sdb.Serie AS SpecialDocumentSerie,
       LPAD(sd.Number, 6, '0') AS SpecialDocumentNumber,
       FALSE AS IsTempRegistration,
       CASE WHEN NULLIF(TRIM(ins.Surname), '') IS NULL THEN ins.FullName ELSE TRIM(CONCAT(TRIM(ins.Surname), ' ', COALESCE(CONCAT(LEFT(NULLIF(TRIM(ins.Firstname), ''), 1), '.'), ''), COALESCE(CONCAT(LEFT(NULLIF(TRIM(ins.Middlename), ''), 1), '.'), ''))) END AS InspectorName
FROM CheckupRegisteredCarOperation ch
JOIN Operation o ON o.Id = ch.Id
LEFT JOIN CarOperation co ON co.Id = ch.CarOperation_Id
LEFT JOIN Car c ON c.Id = co.Car_Id
LEFT JOIN Mark m ON m.Id = c.Mark_Id
LEFT JOIN CarName cn ON cn.Id = m.CarName_Id
LEFT JOIN OperationSpecialDocument gosd ON gosd.Id = (SELECT MAX(x.Id) FROM OperationSpecialDocument x
                                                     WHERE x.Operation_Id = co.Id AND x.SpecialDocumentType_Id = 4)
LEFT JOIN SpecialDocument gsd ON gsd.Id = gosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock gsdb ON gsdb.Id = gsd.SpecialDocumentBlock_Id
LEFT JOIN Subtype gst ON gst.Id = gsdb.Subtype_Id
LEFT JOIN Person p ON p.Id = o.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
LEFT JOIN Inspectorate i ON i.Id = o.Inspectorate_Id
LEFT JOIN Inspector ins ON ins.Id = o.Inspector_Id
LEFT JOIN CheckupResult cr ON cr.Id = ch.CheckupResult_Id
LEFT JOIN OperationSpecialDocument osd ON osd.Id = (SELECT MAX(x.Id) FROM OperationSpecialDocument x
                                                    WHERE x.Operation_Id = o.Id AND x.SpecialDocumentType_Id = 1)
LEFT JOIN SpecialDocument sd ON sd.Id = osd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock sdb ON sdb.Id = sd.SpecialDocumentBlock_Id
UNION ALL
SELECT o.Id,
       i.Code,
       COALESCE(CASE WHEN ph.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, '')) ELSE p.Name END, tow.Name),
       COALESCE(NULLIF(tr.Name, ''), tr.CarNameName),
       tr.MarkName,
       tr.GRZNumber,
       o.OperationDate,
       cr.Name,
       sdb.Serie,
       LPAD(sd.Number, 6, '0'),
       TRUE,
       CASE WHEN NULLIF(TRIM(ins.Surname), '') IS NULL THEN ins.FullName ELSE TRIM(CONCAT(TRIM(ins.Surname), ' ', COALESCE(CONCAT(LEFT(NULLIF(TRIM(ins.Firstname), ''), 1), '.'), ''), COALESCE(CONCAT(LEFT(NULLIF(TRIM(ins.Middlename), ''), 1), '.'), ''))) END
FROM CheckupTempRegistrationCarOperation ct
JOIN Operation o ON o.Id = ct.Id
LEFT JOIN TempRegistrationOperation tr ON tr.Id = ct.TempRegistrationOperation_Id
LEFT JOIN Operation tro ON tro.Id = tr.Id
LEFT JOIN TempRegistrationOwner tow ON tow.Id = tr.TempRegistrationOwner_Id
LEFT JOIN Person p ON p.Id = COALESCE(o.Person_Id, tro.Person_Id)
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
LEFT JOIN Inspectorate i ON i.Id = o.Inspectorate_Id
LEFT JOIN Inspector ins ON ins.Id = o.Inspector_Id
LEFT JOIN CheckupResult cr ON cr.Id = ct.CheckupResult_Id
LEFT JOIN OperationSpecialDocument osd ON osd.Id = (SELECT MAX(x.Id) FROM OperationSpecialDocument x
                                                    WHERE x.Operation_Id = o.Id AND x.SpecialDocumentType_Id = 1)
LEFT JOIN SpecialDocument sd ON sd.Id = osd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock sdb ON sdb.Id = sd.SpecialDocumentBlock_Id
