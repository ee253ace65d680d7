CREATE VIEW AggregateDocumentRegisterView AS
SELECT o.Id,
       o.Person_Id,
       o.Inspectorate_Id,
       o.OperationDate,
       (SELECT GROUP_CONCAT(CONCAT_WS(' ', NULLIF(ab.Serie, ''), LPAD(asd.Number, 6, '0')) ORDER BY aosd.Id SEPARATOR '; ')
        FROM OperationSpecialDocument aosd
        JOIN SpecialDocument asd ON asd.Id = aosd.SpecialDocument_Id
        LEFT JOIN SpecialDocumentBlock ab ON ab.Id = asd.SpecialDocumentBlock_Id
        WHERE aosd.Operation_Id = co.Id AND aosd.SpecialDocumentType_Id = 5) AS IssuedAggregateDocument,
       COALESCE(NULLIF(c.Name, ''), cn.Name) AS CarName,
       m.Name AS Mark,
       (SELECT GROUP_CONCAT(COALESCE(apur.Name, CASE aosd.OperationSpecialDocumentPurpose_Id WHEN 3 THEN 'Заводской номер машины (рамы)' WHEN 4 THEN 'Двигатель' WHEN 5 THEN 'Коробка передач' WHEN 6 THEN 'Основной ведущий мост' WHEN 7 THEN 'Дополнительный ведущий мост' ELSE 'Прочее' END) ORDER BY aosd.Id SEPARATOR '; ')
        FROM OperationSpecialDocument aosd
        LEFT JOIN OperationSpecialDocumentPurpose apur ON apur.Id = aosd.OperationSpecialDocumentPurpose_Id
        WHERE aosd.Operation_Id = co.Id AND aosd.SpecialDocumentType_Id = 5) AS AggregateName,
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
WHERE EXISTS (SELECT 1 FROM OperationSpecialDocument x WHERE x.Operation_Id = co.Id AND x.SpecialDocumentType_Id = 5)
