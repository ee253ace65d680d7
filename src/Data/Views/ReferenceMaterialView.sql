CREATE VIEW ReferenceMaterialView AS
SELECT i.Id,
       0 AS CarsApkCount,
       COALESCE(cn.CarsPhysical, 0) AS CarsPhysicalCount,
       COALESCE(cn.CarsJuridical, 0) AS CarsJuridicalCount,
       0 AS CarsLastYearApkCount,
       COALESCE(cl.CarsPhysical, 0) AS CarsLastYearPhysicalCount,
       COALESCE(cl.CarsJuridical, 0) AS CarsLastYearJuridicalCount,
       COALESCE(cn.OwnersPhysical, 0) AS PhysicalCount,
       COALESCE(cn.OwnersJuridical, 0) AS JuridicalCount,
       COALESCE(cl.OwnersPhysical, 0) AS LastYearPhysicalCount,
       COALESCE(cl.OwnersJuridical, 0) AS LastYearJuridicalCount,
       COALESCE(cn.CarsNotTrailer, 0) AS CarNotTrailerCount,
       COALESCE(cn.CarsTrailer, 0) AS CarTrailerCount,
       COALESCE(cl.CarsNotTrailer, 0) AS LastYearCarNotTrailerCount,
       COALESCE(cl.CarsTrailer, 0) AS LastYearCarTrailerCount,
       0 AS CarNotTrailerDeregistrationCount,
       0 AS CarTrailerDeregistrationCount,
       0 AS LastYearCarNotTrailerDeregistrationCount,
       0 AS LastYearCarTrailerDeregistrationCount,
       0 AS AttractionsTotalCount,
       0 AS LastYearAttractionsTotalCount,
       COALESCE(rg.New0, 0) AS RegistrationNewCount,
       COALESCE(rg.Old0, 0) AS RegistrationOldCount,
       COALESCE(dg.Other0, 0) AS DeregistrationCount,
       COALESCE(dg.WriteOff0, 0) AS WriteOffCount,
       COALESCE(rg.New1, 0) AS LastYearRegistrationNewCount,
       COALESCE(rg.Old1, 0) AS LastYearRegistrationOldCount,
       COALESCE(dg.Other1, 0) AS LastYearDeregistrationCount,
       COALESCE(dg.WriteOff1, 0) AS LastYearWriteOffCount,
       0 AS CheckupDoneApkCount,
       COALESCE(ch.DoneJuridical0, 0) AS CheckupDoneJuridicalCount,
       COALESCE(ch.DonePhysical0, 0) AS CheckupDonePhysicalCount,
       0 AS LastYearCheckupDoneApkCount,
       COALESCE(ch.DoneJuridical1, 0) AS LastYearCheckupDoneJuridicalCount,
       COALESCE(ch.DonePhysical1, 0) AS LastYearCheckupDonePhysicalCount,
       COALESCE(av.Protocol0, 0) AS AdministrativeViolationCount,
       COALESCE(av.Protocol1, 0) AS LastYearAdministrativeViolationCount,
       CAST(0 AS DECIMAL(18, 2)) AS PenaltyPlan,
       CAST(0 AS DECIMAL(18, 2)) AS GostaxPlan,
       CAST(0 AS DECIMAL(18, 2)) AS PenaltySum,
       COALESCE(pd.Gostax0, CAST(0 AS DECIMAL(18, 2))) AS GostaxSum,
       CAST(0 AS DECIMAL(18, 2)) AS LastYearPenaltySum,
       COALESCE(pd.Gostax1, CAST(0 AS DECIMAL(18, 2))) AS LastYearGostaxSum,
       0 AS ExamineeCount,
       0 AS LastYearExamineeCount,
       COALESCE(sv.Registration0, 0) AS CertificateCount,
       COALESCE(sv.Change0, 0) AS CertificateChangeCount,
       COALESCE(sv.Registration1, 0) AS LastYearCertificateCount,
       COALESCE(sv.Change1, 0) AS LastYearCertificateChangeCount,
       0 AS WorkOnLineCount,
       0 AS LastYearWorkOnLineCount,
       COALESCE(op.Grz0, 0) AS CertificateNationalCount,
       0 AS CertificateChangeInTimeCount,
       CAST(0 AS DECIMAL(18, 2)) AS FinesPaidSum,
       CAST(0 AS DECIMAL(18, 2)) AS LastYearFinesPaidSum,
       COALESCE(rc.Gostax0, CAST(0 AS DECIMAL(18, 2))) AS GostaxReceivedSum,
       COALESCE(rc.Gostax1, CAST(0 AS DECIMAL(18, 2))) AS LastYearGostaxReceivedSum
FROM Inspectorate i
LEFT JOIN (SELECT ck.Inspectorate_Id,
                  CAST(COUNT(*) AS SIGNED) AS Cars,
                  CAST(SUM(ck.IsJuridical) AS SIGNED) AS CarsJuridical,
                  CAST(SUM(NOT ck.IsJuridical) AS SIGNED) AS CarsPhysical,
                  CAST(SUM(ck.Kind <> 'Trailer') AS SIGNED) AS CarsNotTrailer,
                  CAST(SUM(ck.Kind = 'Trailer') AS SIGNED) AS CarsTrailer,
                  CAST(COUNT(DISTINCT CASE WHEN ck.IsJuridical THEN ck.Person_Id END) AS SIGNED) AS OwnersJuridical,
                  CAST(COUNT(DISTINCT CASE WHEN NOT ck.IsJuridical THEN ck.Person_Id END) AS SIGNED) AS OwnersPhysical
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
           GROUP BY ck.Inspectorate_Id) cn ON cn.Inspectorate_Id = i.Id
LEFT JOIN (SELECT ck.Inspectorate_Id,
                  CAST(COUNT(*) AS SIGNED) AS Cars,
                  CAST(SUM(ck.IsJuridical) AS SIGNED) AS CarsJuridical,
                  CAST(SUM(NOT ck.IsJuridical) AS SIGNED) AS CarsPhysical,
                  CAST(SUM(ck.Kind <> 'Trailer') AS SIGNED) AS CarsNotTrailer,
                  CAST(SUM(ck.Kind = 'Trailer') AS SIGNED) AS CarsTrailer,
                  CAST(COUNT(DISTINCT CASE WHEN ck.IsJuridical THEN ck.Person_Id END) AS SIGNED) AS OwnersJuridical,
                  CAST(COUNT(DISTINCT CASE WHEN NOT ck.IsJuridical THEN ck.Person_Id END) AS SIGNED) AS OwnersPhysical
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
                 WHERE ro.OperationDate < MAKEDATE(YEAR(CURDATE()), 1)
                   AND NOT EXISTS (SELECT 1 FROM CarOperation n JOIN Operation nop ON nop.Id = n.Id
                                   WHERE n.Car_Id = r.Car_Id AND nop.OperationType_Id = 8 AND n.Id > r.Id AND nop.OperationDate < MAKEDATE(YEAR(CURDATE()), 1))
                   AND NOT EXISTS (SELECT 1 FROM CarDeregistrationOperation d JOIN Operation dop ON dop.Id = d.Id
                                   WHERE d.Car_Id = r.Car_Id AND dop.OperationDate < MAKEDATE(YEAR(CURDATE()), 1)
                                     AND (dop.OperationDate > ro.OperationDate OR (dop.OperationDate = ro.OperationDate AND d.Id > r.Id)))) a
                 LEFT JOIN Car kc ON kc.Id = a.Car_Id
                 LEFT JOIN Mark km ON km.Id = kc.Mark_Id
                 LEFT JOIN CarName kcn ON kcn.Id = km.CarName_Id
                 LEFT JOIN MarkGroup kmg ON kmg.Id = kcn.MarkGroup_Id
                 LEFT JOIN CarOperation kl ON kl.Id = (SELECT MAX(x.Id) FROM CarOperation x WHERE x.Car_Id = kc.Id)
                 LEFT JOIN Category kcat ON kcat.Id = kl.Category_Id
                 LEFT JOIN JuridicalPerson kj ON kj.Id = a.Person_Id) ck
           GROUP BY ck.Inspectorate_Id) cl ON cl.Inspectorate_Id = i.Id
LEFT JOIN (SELECT x.Inspectorate_Id,
                  CAST(SUM(x.Y0 AND NOT x.IsRepeated) AS SIGNED) AS New0,
                  CAST(SUM(x.Y1 AND NOT x.IsRepeated) AS SIGNED) AS New1,
                  CAST(SUM(x.Y0 AND x.IsRepeated) AS SIGNED) AS Old0,
                  CAST(SUM(x.Y1 AND x.IsRepeated) AS SIGNED) AS Old1,
                  CAST(SUM(x.Y0) AS SIGNED) AS All0,
                  CAST(SUM(x.Y1) AS SIGNED) AS All1
           FROM (SELECT o.Inspectorate_Id,
                        YEAR(o.OperationDate) = YEAR(CURDATE()) AS Y0,
                        YEAR(o.OperationDate) = YEAR(CURDATE()) - 1 AS Y1,
                        EXISTS (SELECT 1 FROM CarOperation e JOIN Operation eo ON eo.Id = e.Id
                                WHERE e.Car_Id = r.Car_Id AND eo.OperationType_Id = 8 AND e.Id < r.Id) AS IsRepeated
                 FROM CarOperation r
                 JOIN Operation o ON o.Id = r.Id AND o.OperationType_Id = 8
                 WHERE YEAR(o.OperationDate) >= YEAR(CURDATE()) - 1) x
           GROUP BY x.Inspectorate_Id) rg ON rg.Inspectorate_Id = i.Id
LEFT JOIN (SELECT x.Inspectorate_Id,
                  CAST(SUM(x.Y0 AND x.IsWriteOff) AS SIGNED) AS WriteOff0,
                  CAST(SUM(x.Y1 AND x.IsWriteOff) AS SIGNED) AS WriteOff1,
                  CAST(SUM(x.Y0 AND NOT x.IsWriteOff) AS SIGNED) AS Other0,
                  CAST(SUM(x.Y1 AND NOT x.IsWriteOff) AS SIGNED) AS Other1,
                  CAST(SUM(x.Y0 AND x.DeregistrationReason_Id = 1) AS SIGNED) AS Sale0
           FROM (SELECT o.Inspectorate_Id, d.DeregistrationReason_Id,
                        YEAR(o.OperationDate) = YEAR(CURDATE()) AS Y0,
                        YEAR(o.OperationDate) = YEAR(CURDATE()) - 1 AS Y1,
                        COALESCE(d.DeregistrationReason_Id = 2 OR o.OperationType_Id = 15, FALSE) AS IsWriteOff
                 FROM CarDeregistrationOperation d
                 JOIN Operation o ON o.Id = d.Id
                 WHERE YEAR(o.OperationDate) >= YEAR(CURDATE()) - 1) x
           GROUP BY x.Inspectorate_Id) dg ON dg.Inspectorate_Id = i.Id
LEFT JOIN (SELECT c.Inspectorate_Id,
                  CAST(SUM(c.Y0 AND COALESCE(c.CheckupResult_Id, 0) <> 13) AS SIGNED) AS Shown0,
                  CAST(SUM(c.Y0 AND COALESCE(c.CheckupResult_Id, 0) <> 13 AND c.IsOtherRegion) AS SIGNED) AS ShownOther0,
                  CAST(SUM(c.Y0 AND COALESCE(c.CheckupResult_Id, 0) <> 1) AS SIGNED) AS NotDone0,
                  CAST(SUM(c.Y0 AND COALESCE(c.CheckupResult_Id, 0) <> 1 AND c.IsOtherRegion) AS SIGNED) AS NotDoneOther0,
                  CAST(SUM(c.Y0 AND c.CheckupResult_Id = 1) AS SIGNED) AS Done0,
                  CAST(SUM(c.Y1 AND c.CheckupResult_Id = 1) AS SIGNED) AS Done1,
                  CAST(SUM(c.Y0 AND c.CheckupResult_Id = 1 AND c.IsOtherRegion) AS SIGNED) AS DoneOther0,
                  CAST(SUM(c.Y1 AND c.CheckupResult_Id = 1 AND c.IsOtherRegion) AS SIGNED) AS DoneOther1,
                  CAST(SUM(c.Y0 AND c.CheckupResult_Id = 1 AND c.IsJuridical) AS SIGNED) AS DoneJuridical0,
                  CAST(SUM(c.Y1 AND c.CheckupResult_Id = 1 AND c.IsJuridical) AS SIGNED) AS DoneJuridical1,
                  CAST(SUM(c.Y0 AND c.CheckupResult_Id = 1 AND NOT c.IsJuridical) AS SIGNED) AS DonePhysical0,
                  CAST(SUM(c.Y1 AND c.CheckupResult_Id = 1 AND NOT c.IsJuridical) AS SIGNED) AS DonePhysical1
           FROM (SELECT c0.Inspectorate_Id, c0.CheckupResult_Id,
                        COALESCE(c0.IsOtherRegion, FALSE) AS IsOtherRegion,
                        EXISTS (SELECT 1 FROM JuridicalPerson jx WHERE jx.Id = c0.Person_Id) AS IsJuridical,
                        YEAR(c0.OperationDate) = YEAR(CURDATE()) AS Y0,
                        YEAR(c0.OperationDate) = YEAR(CURDATE()) - 1 AS Y1
                 FROM (SELECT o.Id, o.OperationDate, o.Inspectorate_Id, o.Inspector_Id, o.Person_Id,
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
                       WHERE YEAR(o.OperationDate) >= YEAR(CURDATE()) - 1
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
                       WHERE YEAR(o.OperationDate) >= YEAR(CURDATE()) - 1) c0) c
           GROUP BY c.Inspectorate_Id) ch ON ch.Inspectorate_Id = i.Id
LEFT JOIN (SELECT o.Inspectorate_Id,
                  SUM(CASE WHEN YEAR(o.OperationDate) = YEAR(CURDATE()) AND pat.PaymentGroup_Id = 3 THEN pa.Price ELSE 0 END) AS Gostax0,
                  SUM(CASE WHEN YEAR(o.OperationDate) = YEAR(CURDATE()) - 1 AND pat.PaymentGroup_Id = 3 THEN pa.Price ELSE 0 END) AS Gostax1,
                  SUM(CASE WHEN YEAR(o.OperationDate) = YEAR(CURDATE()) AND pat.PaymentGroup_Id = 2 THEN pa.Price ELSE 0 END) AS Service0,
                  SUM(CASE WHEN YEAR(o.OperationDate) = YEAR(CURDATE()) - 1 AND pat.PaymentGroup_Id = 2 THEN pa.Price ELSE 0 END) AS Service1,
                  SUM(CASE WHEN YEAR(o.OperationDate) = YEAR(CURDATE()) THEN pa.Price ELSE 0 END) AS All0,
                  SUM(CASE WHEN YEAR(o.OperationDate) = YEAR(CURDATE()) - 1 THEN pa.Price ELSE 0 END) AS All1
           FROM PaidAction pa
           JOIN Operation o ON o.Id = pa.Operation_Id
           LEFT JOIN PaidActionType pat ON pat.Id = pa.PaidActionType_Id
           WHERE YEAR(o.OperationDate) >= YEAR(CURDATE()) - 1
           GROUP BY o.Inspectorate_Id) pd ON pd.Inspectorate_Id = i.Id
LEFT JOIN (SELECT x.Inspectorate_Id,
                  CAST(SUM(x.Y0 AND x.OperationType_Id = 8) AS SIGNED) AS Registration0,
                  CAST(SUM(x.Y1 AND x.OperationType_Id = 8) AS SIGNED) AS Registration1,
                  CAST(SUM(x.Y0 AND x.OperationType_Id <> 8) AS SIGNED) AS Change0,
                  CAST(SUM(x.Y1 AND x.OperationType_Id <> 8) AS SIGNED) AS Change1
           FROM (SELECT o.Inspectorate_Id, o.OperationType_Id,
                        YEAR(o.OperationDate) = YEAR(CURDATE()) AS Y0,
                        YEAR(o.OperationDate) = YEAR(CURDATE()) - 1 AS Y1
                 FROM CarOperation co
                 JOIN Operation o ON o.Id = co.Id AND o.OperationType_Id IN (8, 9, 25, 26)
                 WHERE YEAR(o.OperationDate) >= YEAR(CURDATE()) - 1
                   AND (EXISTS (SELECT 1 FROM OperationSpecialDocument x WHERE x.Operation_Id = co.Id AND x.SpecialDocumentType_Id = 11)
                          OR (co.SvrNumber IS NOT NULL
                              AND NOT EXISTS (SELECT 1 FROM CarOperation pv
                                              WHERE pv.Car_Id = co.Car_Id AND pv.Id < co.Id
                                                AND pv.SvrNumber <=> co.SvrNumber AND pv.SvrSerie <=> co.SvrSerie)))) x
           GROUP BY x.Inspectorate_Id) sv ON sv.Inspectorate_Id = i.Id
LEFT JOIN (SELECT o.Inspectorate_Id,
                  CAST(SUM(YEAR(o.OperationDate) = YEAR(CURDATE()) AND o.OperationType_Id IN (32, 34)) AS SIGNED) AS Mortgage0,
                  CAST(SUM(YEAR(o.OperationDate) = YEAR(CURDATE()) AND EXISTS (SELECT 1 FROM OperationSpecialDocument x WHERE x.Operation_Id = o.Id AND x.SpecialDocumentType_Id = 4)) AS SIGNED) AS Grz0,
                  CAST(SUM(YEAR(o.OperationDate) = YEAR(CURDATE()) AND EXISTS (SELECT 1 FROM OperationSpecialDocument x WHERE x.Operation_Id = o.Id AND x.SpecialDocumentType_Id = 1)) AS SIGNED) AS CheckupCertificate0
           FROM Operation o
           WHERE YEAR(o.OperationDate) = YEAR(CURDATE())
           GROUP BY o.Inspectorate_Id) op ON op.Inspectorate_Id = i.Id
LEFT JOIN (SELECT o.Inspectorate_Id,
                  SUM(CASE WHEN YEAR(pdoc.PaymentDate) = YEAR(CURDATE()) THEN pay.Price ELSE 0 END) AS Gostax0,
                  SUM(CASE WHEN YEAR(pdoc.PaymentDate) = YEAR(CURDATE()) - 1 THEN pay.Price ELSE 0 END) AS Gostax1
           FROM Payment pay
           JOIN PaymentDocument pdoc ON pdoc.Id = pay.PaymentDocument_Id
           JOIN PaidAction pa ON pa.Id = pay.PaidAction_Id
           JOIN Operation o ON o.Id = pa.Operation_Id
           JOIN PaidActionType pat ON pat.Id = pa.PaidActionType_Id AND pat.PaymentGroup_Id = 3
           WHERE YEAR(pdoc.PaymentDate) >= YEAR(CURDATE()) - 1
           GROUP BY o.Inspectorate_Id) rc ON rc.Inspectorate_Id = i.Id
LEFT JOIN (SELECT av.Inspectorate_Id,
                  CAST(SUM(YEAR(av.ProtocolDate) = YEAR(CURDATE())) AS SIGNED) AS Protocol0,
                  CAST(SUM(YEAR(av.ProtocolDate) = YEAR(CURDATE()) - 1) AS SIGNED) AS Protocol1
           FROM AdministrativeViolation av
           GROUP BY av.Inspectorate_Id) av ON av.Inspectorate_Id = i.Id
