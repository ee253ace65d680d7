CREATE VIEW CheckupDiagramView AS
SELECT YEAR(x.CurrentMonth) * 100 + MONTH(x.CurrentMonth) AS Id,
       x.CurrentMonth,
       CAST(COUNT(*) AS SIGNED) AS TotalCount,
       CAST(SUM(x.CheckupResult_Id = 1) AS SIGNED) AS PassedCount,
       CAST(SUM(COALESCE(x.CheckupResult_Id, 0) <> 1) AS SIGNED) AS NotPassedCount,
       CAST(SUM(x.CheckupResult_Id = 10) AS SIGNED) AS EngineCount,
       CAST(SUM(x.CheckupResult_Id = 12) AS SIGNED) AS WheelsCount,
       CAST(SUM(x.CheckupResult_Id = 9) AS SIGNED) AS BreaksCount,
       CAST(SUM(x.CheckupResult_Id = 11) AS SIGNED) AS LightsCount,
       CAST(SUM(x.CheckupResult_Id = 14) AS SIGNED) AS OtherCount
FROM (SELECT CAST(DATE_FORMAT(c.OperationDate, '%Y-%m-01') AS DATE) AS CurrentMonth, c.CheckupResult_Id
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
      WHERE o.OperationDate IS NOT NULL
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
      WHERE o.OperationDate IS NOT NULL) c) x
GROUP BY x.CurrentMonth
