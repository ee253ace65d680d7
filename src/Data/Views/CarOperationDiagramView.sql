CREATE VIEW CarOperationDiagramView AS
SELECT YEAR(x.CurrentMonth) * 100 + MONTH(x.CurrentMonth) AS Id,
       x.CurrentMonth,
       CAST(COUNT(*) AS SIGNED) AS TotalCount,
       CAST(SUM(x.Kind = 'Trailer') AS SIGNED) AS TrailerCount,
       CAST(SUM(x.Kind = 'Car') AS SIGNED) AS CarCount,
       CAST(SUM(x.Kind = 'Tractor') AS SIGNED) AS TractorCount,
       CAST(SUM(x.Kind = 'RoadBuilding') AS SIGNED) AS RoadBuildingCount,
       CAST(SUM(x.Kind = 'Other') AS SIGNED) AS OtherCount,
       CAST(SUM(x.Kind = 'Agricultural') AS SIGNED) AS AgriculturalCount
FROM (SELECT CAST(DATE_FORMAT(o.OperationDate, '%Y-%m-01') AS DATE) AS CurrentMonth,
             CASE WHEN COALESCE(kmg.ParentMarkGroup_Id, kmg.Id) IN (3, 4) THEN 'Trailer' WHEN COALESCE(kmg.ParentMarkGroup_Id, kmg.Id) = 5 THEN 'Tractor' WHEN kcat.Code = 'F' THEN 'Agricultural' WHEN COALESCE(kmg.ParentMarkGroup_Id, kmg.Id) = 2 THEN 'Car' ELSE 'Other' END AS Kind
      FROM CarOperation co
      JOIN Operation o ON o.Id = co.Id AND o.OperationType_Id = 8
      LEFT JOIN Car kc ON kc.Id = co.Car_Id
      LEFT JOIN Mark km ON km.Id = kc.Mark_Id
      LEFT JOIN CarName kcn ON kcn.Id = km.CarName_Id
      LEFT JOIN MarkGroup kmg ON kmg.Id = kcn.MarkGroup_Id
      LEFT JOIN CarOperation kl ON kl.Id = (SELECT MAX(x.Id) FROM CarOperation x WHERE x.Car_Id = kc.Id)
      LEFT JOIN Category kcat ON kcat.Id = kl.Category_Id
      WHERE o.OperationDate IS NOT NULL) x
GROUP BY x.CurrentMonth
