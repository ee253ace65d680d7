CREATE VIEW CertificationView AS
SELECT ce.Id,
       ce.Person_Id,
       p.Number AS PersonNumber,
       CAST(NULL AS CHAR) AS Version,
       pg.Name AS PersonGroupName,
       CASE WHEN ph.Id IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, ''))
            ELSE p.Name END AS FullNamePerson,
       NULLIF(CONCAT_WS(', ', NULLIF(a.ZipCode, ''), NULLIF(r.Name, ''), NULLIF(a.RegionDistrict, ''), NULLIF(a.City, ''),
                        NULLIF(a.CityDistrict, ''), NULLIF(a.Village, ''), NULLIF(a.Street, ''), NULLIF(a.HouseNumber, ''),
                        NULLIF(a.Building, ''), NULLIF(a.ApartmentNumber, '')), '') AS Address,
       p.Inn,
       COALESCE(j.Ogrn, ph.Ogrnip) AS Ogrn,
       j.Kpp,
       p.PhoneNumber,
       (SELECT COUNT(*) FROM CarView cv WHERE cv.Person_Id = p.Id AND cv.IsArchive = 0) AS RegisteredCarCount,
       0 AS ArchivedAttractionCount,
       EXISTS (SELECT 1 FROM CarView cv WHERE cv.Person_Id = p.Id AND cv.IsArchive = 0) AS IsActive,
       0 AS IsLiquidated,
       0 AS IsReceivership,
       CAST(NULL AS CHAR) AS Note,
       ce.NameEquipment,
       et.Name AS NameEquipmentType,
       ce.EnginePowerKW,
       ce.FactoryInventoryNumber,
       ce.CreationDate,
       ce.Inspectorate_Id,
       COALESCE(i.Code, 0) AS InspectorateCode
FROM Certification ce
LEFT JOIN Person p ON p.Id = ce.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
LEFT JOIN JuridicalPerson j ON j.Id = p.Id
LEFT JOIN PersonGroup pg ON pg.Id = CASE WHEN j.Id IS NOT NULL THEN 2 ELSE 1 END
LEFT JOIN Address a ON a.Id = p.Address_Id
LEFT JOIN Region r ON r.Id = a.Region_Id
LEFT JOIN EquipmentType et ON et.Id = ce.EquipmentType_Id
LEFT JOIN Inspectorate i ON i.Id = ce.Inspectorate_Id
