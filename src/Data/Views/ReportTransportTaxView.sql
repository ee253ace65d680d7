CREATE VIEW ReportTransportTaxView AS
SELECT t.Id,
       t.OwnerName,
       t.NameAndMark,
       t.WorkNumber,
       t.EngineNumber,
       t.RegistrationDate,
       t.DeregistrationDate,
       t.BeginDate,
       t.EndDate,
       rate.TaxRate,
       t.EnginePower,
       t.Months,
       CAST(ROUND(t.EnginePower * rate.TaxRate * t.Months / 12, 2) AS DECIMAL(18, 2)) AS TaxSum
FROM (SELECT r.Id,
             CASE WHEN ph.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, '')) ELSE p.Name END AS OwnerName,
             NULLIF(CONCAT_WS(' ', COALESCE(NULLIF(c.Name, ''), cn.Name), NULLIF(m.Name, '')), '') AS NameAndMark,
             l.WorkNumber,
             l.EngineNumber,
             ro.OperationDate AS RegistrationDate,
             dop.OperationDate AS DeregistrationDate,
             CAST(DATE_FORMAT(ro.OperationDate, '%Y-%m-01') AS DATETIME) AS BeginDate,
             CAST(DATE_FORMAT(COALESCE(dop.OperationDate, CURDATE()), '%Y-%m-01') AS DATETIME) AS EndDate,
             CAST(TIMESTAMPDIFF(MONTH, DATE_FORMAT(ro.OperationDate, '%Y-%m-01'),
                                DATE_FORMAT(COALESCE(dop.OperationDate, CURDATE()), '%Y-%m-01')) + 1 AS SIGNED) AS Months,
             COALESCE(l.EnginePowerLS, r.EnginePowerLS) AS EnginePower
      FROM CarOperation r
      JOIN Operation ro ON ro.Id = r.Id AND ro.OperationType_Id = 8
      JOIN Car c ON c.Id = r.Car_Id
      LEFT JOIN Mark m ON m.Id = c.Mark_Id
      LEFT JOIN CarName cn ON cn.Id = m.CarName_Id
      JOIN CarOperation l ON l.Id = (SELECT MAX(x.Id) FROM CarOperation x
                                     WHERE x.Car_Id = r.Car_Id AND x.Id >= r.Id
                                       AND NOT EXISTS (SELECT 1 FROM CarOperation n JOIN Operation nop ON nop.Id = n.Id
                                                       WHERE n.Car_Id = r.Car_Id AND nop.OperationType_Id = 8
                                                         AND n.Id > r.Id AND n.Id <= x.Id))
      LEFT JOIN CarDeregistrationOperation d ON d.Id = (SELECT dd.Id
                                                        FROM CarDeregistrationOperation dd
                                                        JOIN Operation ddo ON ddo.Id = dd.Id
                                                        WHERE dd.Car_Id = r.Car_Id
                                                          AND (ddo.OperationDate > ro.OperationDate
                                                               OR (ddo.OperationDate = ro.OperationDate AND dd.Id > r.Id))
                                                        ORDER BY ddo.OperationDate, dd.Id
                                                        LIMIT 1)
      LEFT JOIN Operation dop ON dop.Id = d.Id
      LEFT JOIN Person p ON p.Id = ro.Person_Id
      LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
      WHERE ro.OperationDate IS NOT NULL) t
LEFT JOIN CarTaxRate rate ON rate.Id = (SELECT MIN(x.Id) FROM CarTaxRate x
                                        WHERE x.CarType_Id = 1 AND t.EnginePower >= x.Low AND t.EnginePower < x.High)
WHERE t.EnginePower > 0
