CREATE VIEW CarReportView AS
SELECT p.Id,
       COALESCE(p.Inspectorate_Id, s.Inspectorate_Id) AS Inspectorate_Id,
       i.Code AS InspectorateCode,
       i.Name AS InspectorateName,
       CASE WHEN j.Id IS NOT NULL THEN 'ЮЛ' ELSE 'ФЛ' END AS OwnerType,
       pg.Name AS PersonGroupName,
       CASE WHEN ph.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, '')) ELSE p.Name END AS Name,
       NULLIF(CONCAT_WS(', ', NULLIF(a.ZipCode, ''), NULLIF(ar.Name, ''), NULLIF(a.RegionDistrict, ''), NULLIF(a.City, ''), NULLIF(a.CityDistrict, ''), NULLIF(a.Village, ''), NULLIF(a.Street, ''), NULLIF(a.HouseNumber, ''), NULLIF(a.Building, ''), NULLIF(a.ApartmentNumber, '')), '') AS Address,
       COALESCE(NULLIF(a.City, ''), NULLIF(a.Village, ''), NULLIF(a.RegionDistrict, ''), ar.Name) AS AddressObjectName,
       p.PhoneNumber,
       s.NextCheckupDate,
       1 AS PersonCount,
       s.TotalCount, s.TrailerCount, s.CarCount, s.TractorCount, s.TractorTractorWheeledCount, s.TractorTractorCaterpillarCount, s.TractorMiniTractorCount, s.RoadBuildingCount, s.RoadBuildingRoadBuildingCount, s.RoadBuildingIndustrialCount, s.AgriculturalCount, s.AgriculturalGrainCombineCount, s.AgriculturalFoodCombineCount, s.AgriculturalOtherCombineCount, s.AgriculturalMowCount, s.OtherCount, s.OtherAutoloaderCount, s.OtherKvadroCount, s.OtherMotoCount, s.OtherSnowmobileCount, s.OtherSelfmadeCount, s.OtherOtherCount
FROM (SELECT ck.Person_Id,
             MIN(ck.Inspectorate_Id) AS Inspectorate_Id,
             MIN(ck.NextCheckupDate) AS NextCheckupDate,
             CAST(COUNT(*) AS SIGNED) AS TotalCount,
             CAST(SUM(ck.Kind = 'Trailer') AS SIGNED) AS TrailerCount,
             CAST(SUM(ck.Kind = 'Car') AS SIGNED) AS CarCount,
             CAST(SUM(ck.Kind = 'Tractor') AS SIGNED) AS TractorCount,
             CAST(SUM(ck.Kind = 'Tractor' AND ck.MoverTypeName LIKE 'колес%') AS SIGNED) AS TractorTractorWheeledCount,
             CAST(SUM(ck.Kind = 'Tractor' AND ck.MoverTypeName LIKE 'гусен%') AS SIGNED) AS TractorTractorCaterpillarCount,
             CAST(0 AS SIGNED) AS TractorMiniTractorCount,
             CAST(SUM(ck.Kind = 'RoadBuilding') AS SIGNED) AS RoadBuildingCount,
             CAST(0 AS SIGNED) AS RoadBuildingRoadBuildingCount,
             CAST(0 AS SIGNED) AS RoadBuildingIndustrialCount,
             CAST(SUM(ck.Kind = 'Agricultural') AS SIGNED) AS AgriculturalCount,
             CAST(0 AS SIGNED) AS AgriculturalGrainCombineCount,
             CAST(0 AS SIGNED) AS AgriculturalFoodCombineCount,
             CAST(SUM(ck.Kind = 'Agricultural') AS SIGNED) AS AgriculturalOtherCombineCount,
             CAST(0 AS SIGNED) AS AgriculturalMowCount,
             CAST(SUM(ck.Kind = 'Other') AS SIGNED) AS OtherCount,
             CAST(0 AS SIGNED) AS OtherAutoloaderCount,
             CAST(0 AS SIGNED) AS OtherKvadroCount,
             CAST(0 AS SIGNED) AS OtherMotoCount,
             CAST(0 AS SIGNED) AS OtherSnowmobileCount,
             CAST(0 AS SIGNED) AS OtherSelfmadeCount,
             CAST(SUM(ck.Kind = 'Other') AS SIGNED) AS OtherOtherCount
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
      GROUP BY ck.Person_Id) s
JOIN Person p ON p.Id = s.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
LEFT JOIN JuridicalPerson j ON j.Id = p.Id
LEFT JOIN PersonGroup pg ON pg.Id = CASE WHEN j.Id IS NOT NULL THEN 2 ELSE 1 END
LEFT JOIN Address a ON a.Id = p.Address_Id
LEFT JOIN Region ar ON ar.Id = a.Region_Id
LEFT JOIN Inspectorate i ON i.Id = COALESCE(p.Inspectorate_Id, s.Inspectorate_Id)
