CREATE VIEW CarDeregistrationOperationView AS
SELECT d.Id,
       o.Person_Id,
       o.Inspectorate_Id,
       o.OperationDate,
       CASE WHEN ph.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, '')) ELSE p.Name END AS PersonName,
       COALESCE(NULLIF(c.Name, ''), cn.Name) AS CarName,
       m.Name AS Mark,
       c.IssueYear,
       c.VIN,
       (SELECT COALESCE((SELECT CONCAT_WS(' ', LPAD(sd.Number, 4, '0'), NULLIF(sdb.Serie, ''), LPAD(st.Code, 2, '0'))
                         FROM OperationSpecialDocument osd
                         JOIN SpecialDocument sd ON sd.Id = osd.SpecialDocument_Id
                         LEFT JOIN SpecialDocumentBlock sdb ON sdb.Id = sd.SpecialDocumentBlock_Id
                         LEFT JOIN Subtype st ON st.Id = sdb.Subtype_Id
                         WHERE osd.Operation_Id = x.Id AND osd.SpecialDocumentType_Id = 4
                         ORDER BY osd.Id DESC
                         LIMIT 1),
                        NULLIF(x.ReissueGRZ, ''),
                        CASE WHEN x.GrzNumber IS NOT NULL
                             THEN CONCAT_WS(' ', LPAD(x.GrzNumber, 4, '0'), NULLIF(x.GrzSerie, ''), LPAD(x.GrzCode, 2, '0')) END)
        FROM CarOperation x
        WHERE x.Car_Id = d.Car_Id AND x.Id < d.Id
          AND (x.GrzNumber IS NOT NULL OR NULLIF(x.ReissueGRZ, '') IS NOT NULL
               OR EXISTS (SELECT 1 FROM OperationSpecialDocument xo WHERE xo.Operation_Id = x.Id AND xo.SpecialDocumentType_Id = 4))
        ORDER BY x.Id DESC
        LIMIT 1) AS DiscardGRZ,
       dr.Name AS DeregistrationReason,
       o.Note
FROM CarDeregistrationOperation d
JOIN Operation o ON o.Id = d.Id
LEFT JOIN Car c ON c.Id = d.Car_Id
LEFT JOIN Mark m ON m.Id = c.Mark_Id
LEFT JOIN CarName cn ON cn.Id = m.CarName_Id
LEFT JOIN DeregistrationReason dr ON dr.Id = d.DeregistrationReason_Id
LEFT JOIN Person p ON p.Id = o.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
