CREATE VIEW AllPersonView AS
SELECT p.Id,
       COALESCE(p.Number, 0) AS Number,
       CASE WHEN ph.Id IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, ''))
            ELSE p.Name END AS FullName,
       NULLIF(CONCAT_WS(', ', NULLIF(a.ZipCode, ''), NULLIF(r.Name, ''), NULLIF(a.RegionDistrict, ''), NULLIF(a.City, ''),
                        NULLIF(a.CityDistrict, ''), NULLIF(a.Village, ''), NULLIF(a.Street, ''), NULLIF(a.HouseNumber, ''),
                        NULLIF(a.Building, ''), NULLIF(a.ApartmentNumber, '')), '') AS Address
FROM Person p
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
LEFT JOIN Address a ON a.Id = p.Address_Id
LEFT JOIN Region r ON r.Id = a.Region_Id
