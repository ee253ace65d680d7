CREATE VIEW CarInspectorateApkReportView AS
SELECT i.Id,
       i.Code AS InspectorateCode,
       i.Name AS InspectorateName,
       COALESCE(s.TotalCount, 0) AS TotalCount,
       0 AS ApkTotalCount,
       0 AS KfhTotalCount,
       COALESCE(s.PhysicalTotalCount, 0) AS PhysicalTotalCount,
       COALESCE(s.JuridicalTotalCount, 0) AS JuridicalTotalCount,
       COALESCE(s.PersonCount, 0) AS PersonCount,
       0 AS ApkPersonCount,
       0 AS KfhPersonCount,
       COALESCE(s.PhysicalPersonCount, 0) AS PhysicalPersonCount,
       COALESCE(s.JuridicalPersonCount, 0) AS JuridicalPersonCount
FROM Inspectorate i
LEFT JOIN (SELECT ck.Inspectorate_Id,
                  CAST(COUNT(*) AS SIGNED) AS TotalCount,
                  CAST(SUM(NOT ck.IsJuridical) AS SIGNED) AS PhysicalTotalCount,
                  CAST(SUM(ck.IsJuridical) AS SIGNED) AS JuridicalTotalCount,
                  CAST(COUNT(DISTINCT ck.Person_Id) AS SIGNED) AS PersonCount,
                  CAST(COUNT(DISTINCT CASE WHEN NOT ck.IsJuridical THEN ck.Person_Id END) AS SIGNED) AS PhysicalPersonCount,
                  CAST(COUNT(DISTINCT CASE WHEN ck.IsJuridical THEN ck.Person_Id END) AS SIGNED) AS JuridicalPersonCount
           FROM (SELECT a.Registration_Id, a.Car_Id, a.Person_Id, a.Inspectorate_Id,
             CASE WHEN COALESCE(kmg.ParentMarkGroup_Id, kmg.Id) IN (3, 4) THEN 'Trailer' WHEN COALESCE(kmg.ParentMarkGroup_Id, kmg.Id) = 5 THEN 'Tractor' WHEN kcat.Code = 'F' THEN 'Agricultural' WHEN COALESCE(kmg.ParentMarkGroup_Id, kmg.Id) = 2 THEN 'Car' ELSE 'Other' END AS Kind,
             COALESCE(kmg.ParentMarkGroup_Id, kmg.Id) AS MarkGroup_Id,
             km.MoverTypeName,
             kcat.Id AS Category_Id,
             kc.IsNotCheckUp,
             kj.Id IS NOT NULL AS IsJuridical,
             (SELECT ch.NextCheckupDate
              FROM CheckupRegisteredCarOperation ch
              JOIN Operation cho ON cho.Id = ch.Id
              JOIN CarOperation chc ON chc.Id = ch.CarOperation_Id
              WHERE chc.Car_Id = a.Car_Id
              ORDER BY cho.OperationDate DESC, ch.Id DESC
              LIMIT 1) AS NextCheckupDate
      FROM (SELECT r.Id AS Registration_Id, r.Car_Id, ro.Person_Id, ro.Inspectorate_Id, ro.OperationDate AS RegistrationDate
      FROM CarOperation r
      JOIN Operation ro ON ro.Id = r.Id AND ro.OperationType_Id = 8
      WHERE ro.OperationDate < '9999-12-31'
        AND NOT EXISTS (SELECT 1 FROM CarOperation n JOIN Operation nop ON nop.Id = n.Id
                        WHERE n.Car_Id = r.Car_Id AND nop.OperationType_Id = 8 AND n.Id > r.Id AND nop.OperationDate < '9999-12-31')
        AND NOT EXISTS (SELECT 1 FROM CarDeregistrationOperation d JOIN Operation dop ON dop.Id = d.Id
                        WHERE d.Car_Id = r.Car_Id AND dop.OperationDate < '9999-12-31'
                          AND (dop.OperationDate > ro.OperationDate OR (dop.OperationDate = ro.OperationDate AND d.Id > r.Id)))) a
      LEFT JOIN Car kc ON kc.Id = a.Car_Id
      LEFT JOIN Mark km ON km.Id = kc.Mark_Id
      LEFT JOIN CarName kcn ON kcn.Id = km.CarName_Id
      LEFT JOIN MarkGroup kmg ON kmg.Id = kcn.MarkGroup_Id
      LEFT JOIN CarOperation kl ON kl.Id = (SELECT MAX(x.Id) FROM CarOperation x WHERE x.Car_Id = kc.Id)
      LEFT JOIN Category kcat ON kcat.Id = kl.Category_Id
      LEFT JOIN JuridicalPerson kj ON kj.Id = a.Person_Id) ck
           GROUP BY ck.Inspectorate_Id) s ON s.Inspectorate_Id = i.Id
