CREATE VIEW MarkReportView AS
SELECT ROW_NUMBER() OVER (ORDER BY x.CarName, x.Mark, x.Years) AS Id,
       x.CarName,
       x.Mark,
       x.Years,
       x.Count
FROM (SELECT ck.CarName, ck.Mark, ck.Years, CAST(COUNT(*) AS SIGNED) AS Count
      FROM (SELECT COALESCE(cn.Name, NULLIF(c.Name, '')) AS CarName, m.Name AS Mark, c.IssueYear AS Years
            FROM (SELECT r.Id AS Registration_Id, r.Car_Id, ro.Person_Id, ro.Inspectorate_Id, ro.OperationDate AS RegistrationDate
      FROM CarOperation r
      JOIN Operation ro ON ro.Id = r.Id AND ro.OperationType_Id = 8
      WHERE ro.OperationDate < '9999-12-31'
        AND NOT EXISTS (SELECT 1 FROM CarOperation n JOIN Operation nop ON nop.Id = n.Id
                        WHERE n.Car_Id = r.Car_Id AND nop.OperationType_Id = 8 AND n.Id > r.Id AND nop.OperationDate < '9999-12-31')
        AND NOT EXISTS (SELECT 1 FROM CarDeregistrationOperation d JOIN Operation dop ON dop.Id = d.Id
                        WHERE d.Car_Id = r.Car_Id AND dop.OperationDate < '9999-12-31'
                          AND (dop.OperationDate > ro.OperationDate OR (dop.OperationDate = ro.OperationDate AND d.Id > r.Id)))) a
            JOIN Car c ON c.Id = a.Car_Id
            LEFT JOIN Mark m ON m.Id = c.Mark_Id
            LEFT JOIN CarName cn ON cn.Id = m.CarName_Id) ck
      GROUP BY ck.CarName, ck.Mark, ck.Years) x
