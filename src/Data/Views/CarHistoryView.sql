CREATE VIEW CarHistoryView AS
SELECT o.Id,
       co.Car_Id,
       o.OperationDate,
       ot.Name AS OperationName,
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
        WHERE x.Car_Id = co.Car_Id AND x.Id <= co.Id
          AND (x.GrzNumber IS NOT NULL OR NULLIF(x.ReissueGRZ, '') IS NOT NULL
               OR EXISTS (SELECT 1 FROM OperationSpecialDocument xo WHERE xo.Operation_Id = x.Id AND xo.SpecialDocumentType_Id = 4))
        ORDER BY x.Id DESC
        LIMIT 1) AS Grz,
       CASE WHEN pp.Id IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(pp.Surname, ''), NULLIF(pp.Firstname, ''), NULLIF(pp.Middlename, ''))
            ELSE p.Name END AS PersonName,
       insp.Name AS Inspectorate,
       m.Name AS Mark,
       c.Name AS CarName,
       c.IssueYear,
       co.WorkNumber,
       co.EngineNumber,
       o.Note
FROM Operation o
JOIN CarOperation co ON co.Id = o.Id
JOIN Car c ON c.Id = co.Car_Id
LEFT JOIN OperationType ot ON ot.Id = o.OperationType_Id
LEFT JOIN Person p ON p.Id = o.Person_Id
LEFT JOIN PhysicalPerson pp ON pp.Id = p.Id
LEFT JOIN Inspectorate insp ON insp.Id = o.Inspectorate_Id
LEFT JOIN Mark m ON m.Id = c.Mark_Id
UNION ALL
SELECT o.Id,
       d.Car_Id,
       o.OperationDate,
       ot.Name AS OperationName,
       (SELECT dv.DiscardGRZ FROM CarDeregistrationOperationView dv WHERE dv.Id = d.Id) AS Grz,
       CASE WHEN pp.Id IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(pp.Surname, ''), NULLIF(pp.Firstname, ''), NULLIF(pp.Middlename, ''))
            ELSE p.Name END AS PersonName,
       insp.Name AS Inspectorate,
       m.Name AS Mark,
       c.Name AS CarName,
       c.IssueYear,
       (SELECT x.WorkNumber FROM CarOperation x WHERE x.Car_Id = d.Car_Id AND x.Id < d.Id ORDER BY x.Id DESC LIMIT 1) AS WorkNumber,
       (SELECT x.EngineNumber FROM CarOperation x WHERE x.Car_Id = d.Car_Id AND x.Id < d.Id ORDER BY x.Id DESC LIMIT 1) AS EngineNumber,
       o.Note
FROM Operation o
JOIN CarDeregistrationOperation d ON d.Id = o.Id
JOIN Car c ON c.Id = d.Car_Id
LEFT JOIN OperationType ot ON ot.Id = o.OperationType_Id
LEFT JOIN Person p ON p.Id = o.Person_Id
LEFT JOIN PhysicalPerson pp ON pp.Id = p.Id
LEFT JOIN Inspectorate insp ON insp.Id = o.Inspectorate_Id
LEFT JOIN Mark m ON m.Id = c.Mark_Id
