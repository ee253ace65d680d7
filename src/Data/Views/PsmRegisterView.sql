CREATE VIEW PsmRegisterView AS
SELECT o.Id,
       o.Person_Id,
       o.Inspectorate_Id,
       o.OperationDate,
       COALESCE(NULLIF(c.Name, ''), cn.Name) AS CarName,
       m.Name AS Mark,
       c.IssueYear,
       COALESCE(NULLIF(TRIM(co.EngineNumber), ''), 'ОТСУТСТВУЕТ') AS EngineNumberText,
       COALESCE(NULLIF(TRIM(co.WorkNumber), ''), 'ОТСУТСТВУЕТ') AS WorkNumberText,
       COALESCE(NULLIF(TRIM(co.TransmissionNumber), ''), 'ОТСУТСТВУЕТ') AS TransmissionNumberText,
       COALESCE(NULLIF(TRIM(co.MainAxleNumber), ''), 'ОТСУТСТВУЕТ') AS MainAxleNumberText,
       co.Color,
       CASE WHEN dsd.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(dsdb.Serie, ''), LPAD(dsd.Number, 6, '0'))
            ELSE CONCAT_WS(' ', NULLIF(co.PsmSerie, ''), LPAD(co.PsmNumber, 6, '0')) END AS IssuedPsm,
       CASE WHEN gsd.Id IS NOT NULL THEN CONCAT_WS(' ', LPAD(gsd.Number, 4, '0'), NULLIF(gsdb.Serie, ''), LPAD(gst.Code, 2, '0')) WHEN NULLIF(co.ReissueGRZ, '') IS NOT NULL THEN co.ReissueGRZ WHEN co.GrzNumber IS NOT NULL THEN CONCAT_WS(' ', LPAD(co.GrzNumber, 4, '0'), NULLIF(co.GrzSerie, ''), LPAD(co.GrzCode, 2, '0')) END AS IssuedGrz,
       CASE WHEN ph.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, '')) ELSE p.Name END AS PersonName,
       o.Note
FROM CarOperation co
JOIN Operation o ON o.Id = co.Id
JOIN Car c ON c.Id = co.Car_Id
LEFT JOIN Mark m ON m.Id = c.Mark_Id
LEFT JOIN CarName cn ON cn.Id = m.CarName_Id
LEFT JOIN OperationSpecialDocument dosd ON dosd.Id = (SELECT MAX(x.Id) FROM OperationSpecialDocument x
                                                      WHERE x.Operation_Id = co.Id AND x.SpecialDocumentType_Id = 18)
LEFT JOIN SpecialDocument dsd ON dsd.Id = dosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock dsdb ON dsdb.Id = dsd.SpecialDocumentBlock_Id
LEFT JOIN OperationSpecialDocument gosd ON gosd.Id = (SELECT MAX(x.Id) FROM OperationSpecialDocument x
                                                     WHERE x.Operation_Id = co.Id AND x.SpecialDocumentType_Id = 4)
LEFT JOIN SpecialDocument gsd ON gsd.Id = gosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock gsdb ON gsdb.Id = gsd.SpecialDocumentBlock_Id
LEFT JOIN Subtype gst ON gst.Id = gsdb.Subtype_Id
LEFT JOIN Person p ON p.Id = o.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
WHERE (EXISTS (SELECT 1 FROM OperationSpecialDocument x WHERE x.Operation_Id = co.Id AND x.SpecialDocumentType_Id = 18)
       OR (co.PsmNumber IS NOT NULL
           AND NOT EXISTS (SELECT 1 FROM CarOperation pv
                           WHERE pv.Car_Id = co.Car_Id AND pv.Id < co.Id
                             AND pv.PsmNumber <=> co.PsmNumber AND pv.PsmSerie <=> co.PsmSerie)))
