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
       h.Grz AS DiscardGRZ,
       dr.Name AS DeregistrationReason,
       o.Note
FROM CarDeregistrationOperation d
JOIN Operation o ON o.Id = d.Id
LEFT JOIN Car c ON c.Id = d.Car_Id
LEFT JOIN CarHistoryView h ON h.Id = d.Id
LEFT JOIN Mark m ON m.Id = c.Mark_Id
LEFT JOIN CarName cn ON cn.Id = m.CarName_Id
LEFT JOIN DeregistrationReason dr ON dr.Id = d.DeregistrationReason_Id
LEFT JOIN Person p ON p.Id = o.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
