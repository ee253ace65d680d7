CREATE VIEW ReportKCH1View AS
SELECT g.Id,
       CAST(g.Id + 3 AS SIGNED) AS PositionNumber,
       COALESCE(cs.PersonCount, 0) AS PersonCount,
       COALESCE(cs.Registered, 0) AS Row1,
       COALESCE(cs.SubjectToCheckup, 0) AS Row2,
       COALESCE(chs.Done, 0) AS Row3,
       COALESCE(chs.Passed, 0) AS Row4,
       COALESCE(chs.NotPassed, 0) AS Row5,
       COALESCE(chs.Steering, 0) AS Row6,
       COALESCE(chs.Engine, 0) AS Row7,
       COALESCE(chs.Lights, 0) AS Row8,
       COALESCE(chs.Wheels, 0) AS Row9,
       COALESCE(chs.Other, 0) AS Row10
FROM (SELECT 0 AS Id UNION ALL SELECT mg.Id FROM MarkGroup mg WHERE mg.ParentMarkGroup_Id IS NULL) g
LEFT JOIN (SELECT g.Id AS Group_Id,
                  CAST(COUNT(DISTINCT ck.Person_Id) AS SIGNED) AS PersonCount,
                  CAST(COUNT(*) AS SIGNED) AS Registered,
                  CAST(SUM(NOT ck.IsNotCheckUp) AS SIGNED) AS SubjectToCheckup
           FROM (SELECT 0 AS Id UNION ALL SELECT mg.Id FROM MarkGroup mg WHERE mg.ParentMarkGroup_Id IS NULL) g
           JOIN (SELECT a.Registration_Id, a.Car_Id, a.Person_Id, a.Inspectorate_Id,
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
                 LEFT JOIN JuridicalPerson kj ON kj.Id = a.Person_Id) ck ON (g.Id = 0 OR ck.MarkGroup_Id = g.Id)
           GROUP BY g.Id) cs ON cs.Group_Id = g.Id
LEFT JOIN (SELECT g.Id AS Group_Id,
                  CAST(COUNT(*) AS SIGNED) AS Done,
                  CAST(SUM(c.CheckupResult_Id = 1) AS SIGNED) AS Passed,
                  CAST(SUM(COALESCE(c.CheckupResult_Id, 0) <> 1) AS SIGNED) AS NotPassed,
                  CAST(SUM(c.CheckupResult_Id = 9) AS SIGNED) AS Steering,
                  CAST(SUM(c.CheckupResult_Id = 10) AS SIGNED) AS Engine,
                  CAST(SUM(c.CheckupResult_Id = 11) AS SIGNED) AS Lights,
                  CAST(SUM(c.CheckupResult_Id = 12) AS SIGNED) AS Wheels,
                  CAST(SUM(c.CheckupResult_Id = 14) AS SIGNED) AS Other
           FROM (SELECT 0 AS Id UNION ALL SELECT mg.Id FROM MarkGroup mg WHERE mg.ParentMarkGroup_Id IS NULL) g
           JOIN (SELECT o.Id, o.OperationDate, o.Inspectorate_Id, o.Inspector_Id, o.Person_Id,
                        ch.CheckupResult_Id, ch.IsCheckupInOtherRegion AS IsOtherRegion,
                        COALESCE(kmg.ParentMarkGroup_Id, kmg.Id) AS MarkGroup_Id, kcat.Id AS Category_Id,
                        EXISTS (SELECT 1 FROM OperationSpecialDocument x WHERE x.Operation_Id = o.Id AND x.SpecialDocumentType_Id = 1) AS HasCertificate
                 FROM CheckupRegisteredCarOperation ch
                 JOIN Operation o ON o.Id = ch.Id
                 LEFT JOIN CarOperation chc ON chc.Id = ch.CarOperation_Id
                 LEFT JOIN Car kc ON kc.Id = chc.Car_Id
                 LEFT JOIN Mark km ON km.Id = kc.Mark_Id
                 LEFT JOIN CarName kcn ON kcn.Id = km.CarName_Id
                 LEFT JOIN MarkGroup kmg ON kmg.Id = kcn.MarkGroup_Id
                 LEFT JOIN CarOperation kl ON kl.Id = (SELECT MAX(x.Id) FROM CarOperation x WHERE x.Car_Id = kc.Id)
                 LEFT JOIN Category kcat ON kcat.Id = kl.Category_Id
                 WHERE YEAR(o.OperationDate) = YEAR(CURDATE())
                 UNION ALL
                 SELECT o.Id, o.OperationDate, o.Inspectorate_Id, o.Inspector_Id, COALESCE(o.Person_Id, tro.Person_Id),
                        ct.CheckupResult_Id, FALSE,
                        COALESCE(tmg.ParentMarkGroup_Id, tmg.Id), tr.Category_Id,
                        EXISTS (SELECT 1 FROM OperationSpecialDocument x WHERE x.Operation_Id = o.Id AND x.SpecialDocumentType_Id = 1)
                 FROM CheckupTempRegistrationCarOperation ct
                 JOIN Operation o ON o.Id = ct.Id
                 LEFT JOIN TempRegistrationOperation tr ON tr.Id = ct.TempRegistrationOperation_Id
                 LEFT JOIN Operation tro ON tro.Id = tr.Id
                 LEFT JOIN MarkGroup tmg ON tmg.Id = tr.MarkGroup_Id
                 WHERE YEAR(o.OperationDate) = YEAR(CURDATE())) c ON (g.Id = 0 OR c.MarkGroup_Id = g.Id)
           GROUP BY g.Id) chs ON chs.Group_Id = g.Id
