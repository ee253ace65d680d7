CREATE VIEW ReportKCH1ConsolidatedView AS
SELECT i.Id,
       i.Code AS InspectorateCode,
       i.Name AS InspectorateName,
       CAST(NULL AS CHAR) AS PersonName,
       0 AS TempNumber,
       COALESCE(s.RowTotal1, 0) AS RowTotal1, COALESCE(s.RowTotal2, 0) AS RowTotal2, COALESCE(s.RowTotal3, 0) AS RowTotal3, COALESCE(s.RowTotal4, 0) AS RowTotal4, COALESCE(s.RowSam1, 0) AS RowSam1, COALESCE(s.RowSam2, 0) AS RowSam2, COALESCE(s.RowSam3, 0) AS RowSam3, COALESCE(s.RowSam4, 0) AS RowSam4, COALESCE(s.RowS1, 0) AS RowS1, COALESCE(s.RowS2, 0) AS RowS2, COALESCE(s.RowS3, 0) AS RowS3, COALESCE(s.RowS4, 0) AS RowS4, COALESCE(s.Row11, 0) AS Row11, COALESCE(s.Row12, 0) AS Row12, COALESCE(s.Row13, 0) AS Row13, COALESCE(s.Row14, 0) AS Row14, COALESCE(s.Row21, 0) AS Row21, COALESCE(s.Row22, 0) AS Row22, COALESCE(s.Row23, 0) AS Row23, COALESCE(s.Row24, 0) AS Row24, COALESCE(s.Row31, 0) AS Row31, COALESCE(s.Row32, 0) AS Row32, COALESCE(s.Row33, 0) AS Row33, COALESCE(s.Row34, 0) AS Row34, COALESCE(s.Row41, 0) AS Row41, COALESCE(s.Row42, 0) AS Row42, COALESCE(s.Row43, 0) AS Row43, COALESCE(s.Row44, 0) AS Row44, COALESCE(s.Row51, 0) AS Row51, COALESCE(s.Row52, 0) AS Row52, COALESCE(s.Row53, 0) AS Row53, COALESCE(s.Row54, 0) AS Row54, COALESCE(s.Row61, 0) AS Row61, COALESCE(s.Row62, 0) AS Row62, COALESCE(s.Row63, 0) AS Row63, COALESCE(s.Row64, 0) AS Row64, COALESCE(s.Row71, 0) AS Row71, COALESCE(s.Row72, 0) AS Row72, COALESCE(s.Row73, 0) AS Row73, COALESCE(s.Row74, 0) AS Row74, COALESCE(s.Row81, 0) AS Row81, COALESCE(s.Row82, 0) AS Row82, COALESCE(s.Row83, 0) AS Row83, COALESCE(s.Row84, 0) AS Row84, COALESCE(s.Row91, 0) AS Row91, COALESCE(s.Row92, 0) AS Row92, COALESCE(s.Row93, 0) AS Row93, COALESCE(s.Row94, 0) AS Row94
FROM Inspectorate i
LEFT JOIN (SELECT c.Inspectorate_Id,
             CAST(SUM((TRUE) AND (TRUE)) AS SIGNED) AS RowTotal1,
             CAST(SUM((TRUE) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS RowTotal2,
             CAST(SUM((TRUE) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS RowTotal3,
             CAST(SUM((TRUE) AND (c.HasCertificate)) AS SIGNED) AS RowTotal4,
             CAST(SUM((NOT c.IsTrailer) AND (TRUE)) AS SIGNED) AS RowSam1,
             CAST(SUM((NOT c.IsTrailer) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS RowSam2,
             CAST(SUM((NOT c.IsTrailer) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS RowSam3,
             CAST(SUM((NOT c.IsTrailer) AND (c.HasCertificate)) AS SIGNED) AS RowSam4,
             CAST(SUM((c.IsTrailer) AND (TRUE)) AS SIGNED) AS RowS1,
             CAST(SUM((c.IsTrailer) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS RowS2,
             CAST(SUM((c.IsTrailer) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS RowS3,
             CAST(SUM((c.IsTrailer) AND (c.HasCertificate)) AS SIGNED) AS RowS4,
             CAST(SUM((c.Category_Id = 1) AND (TRUE)) AS SIGNED) AS Row11,
             CAST(SUM((c.Category_Id = 1) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row12,
             CAST(SUM((c.Category_Id = 1) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row13,
             CAST(SUM((c.Category_Id = 1) AND (c.HasCertificate)) AS SIGNED) AS Row14,
             CAST(SUM((c.Category_Id = 2) AND (TRUE)) AS SIGNED) AS Row21,
             CAST(SUM((c.Category_Id = 2) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row22,
             CAST(SUM((c.Category_Id = 2) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row23,
             CAST(SUM((c.Category_Id = 2) AND (c.HasCertificate)) AS SIGNED) AS Row24,
             CAST(SUM((c.Category_Id = 3) AND (TRUE)) AS SIGNED) AS Row31,
             CAST(SUM((c.Category_Id = 3) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row32,
             CAST(SUM((c.Category_Id = 3) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row33,
             CAST(SUM((c.Category_Id = 3) AND (c.HasCertificate)) AS SIGNED) AS Row34,
             CAST(SUM((c.Category_Id = 4) AND (TRUE)) AS SIGNED) AS Row41,
             CAST(SUM((c.Category_Id = 4) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row42,
             CAST(SUM((c.Category_Id = 4) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row43,
             CAST(SUM((c.Category_Id = 4) AND (c.HasCertificate)) AS SIGNED) AS Row44,
             CAST(SUM((c.Category_Id = 5) AND (TRUE)) AS SIGNED) AS Row51,
             CAST(SUM((c.Category_Id = 5) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row52,
             CAST(SUM((c.Category_Id = 5) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row53,
             CAST(SUM((c.Category_Id = 5) AND (c.HasCertificate)) AS SIGNED) AS Row54,
             CAST(SUM((c.Category_Id = 6) AND (TRUE)) AS SIGNED) AS Row61,
             CAST(SUM((c.Category_Id = 6) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row62,
             CAST(SUM((c.Category_Id = 6) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row63,
             CAST(SUM((c.Category_Id = 6) AND (c.HasCertificate)) AS SIGNED) AS Row64,
             CAST(SUM((c.Category_Id = 7) AND (TRUE)) AS SIGNED) AS Row71,
             CAST(SUM((c.Category_Id = 7) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row72,
             CAST(SUM((c.Category_Id = 7) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row73,
             CAST(SUM((c.Category_Id = 7) AND (c.HasCertificate)) AS SIGNED) AS Row74,
             CAST(SUM((c.Category_Id = 8) AND (TRUE)) AS SIGNED) AS Row81,
             CAST(SUM((c.Category_Id = 8) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row82,
             CAST(SUM((c.Category_Id = 8) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row83,
             CAST(SUM((c.Category_Id = 8) AND (c.HasCertificate)) AS SIGNED) AS Row84,
             CAST(SUM((c.Category_Id = 9) AND (TRUE)) AS SIGNED) AS Row91,
             CAST(SUM((c.Category_Id = 9) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row92,
             CAST(SUM((c.Category_Id = 9) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row93,
             CAST(SUM((c.Category_Id = 9) AND (c.HasCertificate)) AS SIGNED) AS Row94
      FROM (SELECT c0.*, COALESCE(c0.MarkGroup_Id IN (3, 4), FALSE) AS IsTrailer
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
            WHERE YEAR(o.OperationDate) = YEAR(CURDATE())) c0) c
      GROUP BY c.Inspectorate_Id) s ON s.Inspectorate_Id = i.Id
UNION ALL
SELECT -ins.Id,
       i.Code,
       i.Name,
       CASE WHEN NULLIF(TRIM(ins.Surname), '') IS NULL THEN ins.FullName ELSE TRIM(CONCAT(TRIM(ins.Surname), ' ', COALESCE(CONCAT(LEFT(NULLIF(TRIM(ins.Firstname), ''), 1), '.'), ''), COALESCE(CONCAT(LEFT(NULLIF(TRIM(ins.Middlename), ''), 1), '.'), ''))) END,
       CAST(ROW_NUMBER() OVER (PARTITION BY ins.Inspectorate_Id ORDER BY ins.Surname, ins.FullName, ins.Id) AS SIGNED),
       s.RowTotal1, s.RowTotal2, s.RowTotal3, s.RowTotal4, s.RowSam1, s.RowSam2, s.RowSam3, s.RowSam4, s.RowS1, s.RowS2, s.RowS3, s.RowS4, s.Row11, s.Row12, s.Row13, s.Row14, s.Row21, s.Row22, s.Row23, s.Row24, s.Row31, s.Row32, s.Row33, s.Row34, s.Row41, s.Row42, s.Row43, s.Row44, s.Row51, s.Row52, s.Row53, s.Row54, s.Row61, s.Row62, s.Row63, s.Row64, s.Row71, s.Row72, s.Row73, s.Row74, s.Row81, s.Row82, s.Row83, s.Row84, s.Row91, s.Row92, s.Row93, s.Row94
FROM (SELECT c.Inspector_Id,
             CAST(SUM((TRUE) AND (TRUE)) AS SIGNED) AS RowTotal1,
             CAST(SUM((TRUE) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS RowTotal2,
             CAST(SUM((TRUE) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS RowTotal3,
             CAST(SUM((TRUE) AND (c.HasCertificate)) AS SIGNED) AS RowTotal4,
             CAST(SUM((NOT c.IsTrailer) AND (TRUE)) AS SIGNED) AS RowSam1,
             CAST(SUM((NOT c.IsTrailer) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS RowSam2,
             CAST(SUM((NOT c.IsTrailer) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS RowSam3,
             CAST(SUM((NOT c.IsTrailer) AND (c.HasCertificate)) AS SIGNED) AS RowSam4,
             CAST(SUM((c.IsTrailer) AND (TRUE)) AS SIGNED) AS RowS1,
             CAST(SUM((c.IsTrailer) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS RowS2,
             CAST(SUM((c.IsTrailer) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS RowS3,
             CAST(SUM((c.IsTrailer) AND (c.HasCertificate)) AS SIGNED) AS RowS4,
             CAST(SUM((c.Category_Id = 1) AND (TRUE)) AS SIGNED) AS Row11,
             CAST(SUM((c.Category_Id = 1) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row12,
             CAST(SUM((c.Category_Id = 1) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row13,
             CAST(SUM((c.Category_Id = 1) AND (c.HasCertificate)) AS SIGNED) AS Row14,
             CAST(SUM((c.Category_Id = 2) AND (TRUE)) AS SIGNED) AS Row21,
             CAST(SUM((c.Category_Id = 2) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row22,
             CAST(SUM((c.Category_Id = 2) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row23,
             CAST(SUM((c.Category_Id = 2) AND (c.HasCertificate)) AS SIGNED) AS Row24,
             CAST(SUM((c.Category_Id = 3) AND (TRUE)) AS SIGNED) AS Row31,
             CAST(SUM((c.Category_Id = 3) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row32,
             CAST(SUM((c.Category_Id = 3) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row33,
             CAST(SUM((c.Category_Id = 3) AND (c.HasCertificate)) AS SIGNED) AS Row34,
             CAST(SUM((c.Category_Id = 4) AND (TRUE)) AS SIGNED) AS Row41,
             CAST(SUM((c.Category_Id = 4) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row42,
             CAST(SUM((c.Category_Id = 4) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row43,
             CAST(SUM((c.Category_Id = 4) AND (c.HasCertificate)) AS SIGNED) AS Row44,
             CAST(SUM((c.Category_Id = 5) AND (TRUE)) AS SIGNED) AS Row51,
             CAST(SUM((c.Category_Id = 5) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row52,
             CAST(SUM((c.Category_Id = 5) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row53,
             CAST(SUM((c.Category_Id = 5) AND (c.HasCertificate)) AS SIGNED) AS Row54,
             CAST(SUM((c.Category_Id = 6) AND (TRUE)) AS SIGNED) AS Row61,
             CAST(SUM((c.Category_Id = 6) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row62,
             CAST(SUM((c.Category_Id = 6) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row63,
             CAST(SUM((c.Category_Id = 6) AND (c.HasCertificate)) AS SIGNED) AS Row64,
             CAST(SUM((c.Category_Id = 7) AND (TRUE)) AS SIGNED) AS Row71,
             CAST(SUM((c.Category_Id = 7) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row72,
             CAST(SUM((c.Category_Id = 7) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row73,
             CAST(SUM((c.Category_Id = 7) AND (c.HasCertificate)) AS SIGNED) AS Row74,
             CAST(SUM((c.Category_Id = 8) AND (TRUE)) AS SIGNED) AS Row81,
             CAST(SUM((c.Category_Id = 8) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row82,
             CAST(SUM((c.Category_Id = 8) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row83,
             CAST(SUM((c.Category_Id = 8) AND (c.HasCertificate)) AS SIGNED) AS Row84,
             CAST(SUM((c.Category_Id = 9) AND (TRUE)) AS SIGNED) AS Row91,
             CAST(SUM((c.Category_Id = 9) AND (c.CheckupResult_Id = 1)) AS SIGNED) AS Row92,
             CAST(SUM((c.Category_Id = 9) AND (COALESCE(c.CheckupResult_Id, 0) <> 1)) AS SIGNED) AS Row93,
             CAST(SUM((c.Category_Id = 9) AND (c.HasCertificate)) AS SIGNED) AS Row94
      FROM (SELECT c0.*, COALESCE(c0.MarkGroup_Id IN (3, 4), FALSE) AS IsTrailer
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
            WHERE YEAR(o.OperationDate) = YEAR(CURDATE())) c0) c
      WHERE c.Inspector_Id IS NOT NULL
      GROUP BY c.Inspector_Id) s
JOIN Inspector ins ON ins.Id = s.Inspector_Id
LEFT JOIN Inspectorate i ON i.Id = ins.Inspectorate_Id
