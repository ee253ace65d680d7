CREATE VIEW CarOperationView AS
SELECT co.Id,
       o.Person_Id,
       o.Inspectorate_Id,
       o.OperationDate,
       ot.Name AS OperationName,
       CASE WHEN pp.Id IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(pp.Surname, ''), NULLIF(pp.Firstname, ''), NULLIF(pp.Middlename, ''))
            ELSE p.Name END AS PersonName,
       mg.Name AS MarkGroupName,
       c.Name AS CarName,
       m.Name AS Mark,
       c.IssueYear,
       c.VIN,
       co.WorkNumber,
       co.EngineNumber,
       co.TransmissionNumber,
       co.MainAxleNumber,
       co.OtherAxleNumbers,
       co.Color,
       co.EngineModelName AS EngineModel,
       co.EnginePowerLS,
       co.EnginePowerKW,
       co.EngineVolume,
       COALESCE((SELECT CONCAT_WS(' ', NULLIF(sdb.Serie, ''), LPAD(sd.Number, 6, '0'))
                 FROM OperationSpecialDocument osd
                 JOIN CarOperation x ON x.Id = osd.Operation_Id
                 JOIN SpecialDocument sd ON sd.Id = osd.SpecialDocument_Id
                 LEFT JOIN SpecialDocumentBlock sdb ON sdb.Id = sd.SpecialDocumentBlock_Id
                 WHERE x.Car_Id = co.Car_Id AND x.Id <= co.Id AND osd.SpecialDocumentType_Id = 18
                 ORDER BY osd.Id DESC
                 LIMIT 1),
                CASE WHEN co.PsmNumber IS NOT NULL THEN CONCAT_WS(' ', NULLIF(co.PsmSerie, ''), LPAD(co.PsmNumber, 6, '0')) END) AS CurrentPsm,
       COALESCE((SELECT COALESCE((SELECT CONCAT_WS(' ', LPAD(sd.Number, 4, '0'), NULLIF(sdb.Serie, ''), LPAD(st.Code, 2, '0'))
                                  FROM OperationSpecialDocument osd
                                  JOIN SpecialDocument sd ON sd.Id = osd.SpecialDocument_Id
                                  LEFT JOIN SpecialDocumentBlock sdb ON sdb.Id = sd.SpecialDocumentBlock_Id
                                  LEFT JOIN Subtype st ON st.Id = sdb.Subtype_Id
                                  WHERE osd.Operation_Id = x.Id AND osd.SpecialDocumentType_Id = 4
                                  ORDER BY osd.Id DESC
                                  LIMIT 1),
                                 NULLIF(x.ReissueGRZ, ''))
                 FROM CarOperation x
                 WHERE x.Car_Id = co.Car_Id AND x.Id <= co.Id
                   AND (NULLIF(x.ReissueGRZ, '') IS NOT NULL
                        OR EXISTS (SELECT 1 FROM OperationSpecialDocument xo WHERE xo.Operation_Id = x.Id AND xo.SpecialDocumentType_Id = 4))
                 ORDER BY x.Id DESC
                 LIMIT 1),
                CASE WHEN co.GrzNumber IS NOT NULL THEN CONCAT_WS(' ', LPAD(co.GrzNumber, 4, '0'), NULLIF(co.GrzSerie, ''), LPAD(co.GrzCode, 2, '0')) END) AS CurrentGRZ,
       COALESCE((SELECT CONCAT_WS(' ', NULLIF(sdb.Serie, ''), LPAD(sd.Number, 6, '0'))
                 FROM OperationSpecialDocument osd
                 JOIN CarOperation x ON x.Id = osd.Operation_Id
                 JOIN SpecialDocument sd ON sd.Id = osd.SpecialDocument_Id
                 LEFT JOIN SpecialDocumentBlock sdb ON sdb.Id = sd.SpecialDocumentBlock_Id
                 WHERE x.Car_Id = co.Car_Id AND x.Id <= co.Id AND osd.SpecialDocumentType_Id = 11
                 ORDER BY osd.Id DESC
                 LIMIT 1),
                CASE WHEN co.SvrNumber IS NOT NULL THEN CONCAT_WS(' ', NULLIF(co.SvrSerie, ''), LPAD(co.SvrNumber, 6, '0')) END) AS CurrentSVR
FROM CarOperation co
JOIN Operation o ON o.Id = co.Id
JOIN Car c ON c.Id = co.Car_Id
LEFT JOIN OperationType ot ON ot.Id = o.OperationType_Id
LEFT JOIN Person p ON p.Id = o.Person_Id
LEFT JOIN PhysicalPerson pp ON pp.Id = p.Id
LEFT JOIN Mark m ON m.Id = c.Mark_Id
LEFT JOIN CarName cn ON cn.Id = m.CarName_Id
LEFT JOIN MarkGroup mg ON mg.Id = cn.MarkGroup_Id
