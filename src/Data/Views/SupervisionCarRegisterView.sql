CREATE VIEW SupervisionCarRegisterView AS
SELECT c.Id,
       CASE WHEN gsd.Id IS NOT NULL THEN CONCAT_WS(' ', LPAD(gsd.Number, 4, '0'), NULLIF(gsdb.Serie, ''), LPAD(gst.Code, 2, '0')) WHEN NULLIF(l.ReissueGRZ, '') IS NOT NULL THEN l.ReissueGRZ WHEN l.GrzNumber IS NOT NULL THEN CONCAT_WS(' ', LPAD(l.GrzNumber, 4, '0'), NULLIF(l.GrzSerie, ''), LPAD(l.GrzCode, 2, '0')) END AS IssuedGrz,
       m.Name AS Mark,
       COALESCE(NULLIF(c.Name, ''), cn.Name) AS CarName,
       l.WorkNumber,
       (SELECT ch.NextCheckupDate
        FROM CheckupRegisteredCarOperation ch
        JOIN Operation cho ON cho.Id = ch.Id
        JOIN CarOperation chc ON chc.Id = ch.CarOperation_Id
        WHERE chc.Car_Id = c.Id
        ORDER BY cho.OperationDate DESC, ch.Id DESC
        LIMIT 1) AS NextCheckupDate,
       (SELECT MAX(xo.OperationDate)
        FROM Operation xo
        LEFT JOIN CarOperation xc ON xc.Id = xo.Id
        LEFT JOIN CarDeregistrationOperation xd ON xd.Id = xo.Id
        WHERE xc.Car_Id = c.Id OR xd.Car_Id = c.Id) AS LastDateEdit,
       CASE WHEN j.Id IS NOT NULL THEN 'ЮЛ' WHEN ph.PhysicalPersonType_Id = 2 THEN 'ИП' ELSE 'ФЛ' END AS PersonGroupName,
       CASE WHEN ph.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, '')) ELSE p.Name END AS Name,
       ph.Surname,
       ph.Firstname,
       ph.Middlename,
       CASE ph.Sex WHEN 1 THEN 'М' WHEN 0 THEN 'Ж' END AS Sex,
       ph.BirthDate,
       ph.Birthplace AS BirthPlace,
       cz.Name AS Citizenship,
       CAST(NULL AS CHAR) AS Snils,
       p.Inn AS INN,
       COALESCE(j.Ogrn, ph.Ogrnip) AS OGRN,
       j.Kpp,
       j.RegistrationDate,
       CASE WHEN ph.PhysicalPersonType_Id = 2 THEN NULLIF(CONCAT_WS(', ', NULLIF(pa.ZipCode, ''), NULLIF(par.Name, ''), NULLIF(pa.RegionDistrict, ''), NULLIF(pa.City, ''), NULLIF(pa.CityDistrict, ''), NULLIF(pa.Village, ''), NULLIF(pa.Street, ''), NULLIF(pa.HouseNumber, ''), NULLIF(pa.Building, ''), NULLIF(pa.ApartmentNumber, '')), '') END AS RegistrationPlace,
       NULLIF(CONCAT_WS(', ', NULLIF(pa.ZipCode, ''), NULLIF(par.Name, ''), NULLIF(pa.RegionDistrict, ''), NULLIF(pa.City, ''), NULLIF(pa.CityDistrict, ''), NULLIF(pa.Village, ''), NULLIF(pa.Street, ''), NULLIF(pa.HouseNumber, ''), NULLIF(pa.Building, ''), NULLIF(pa.ApartmentNumber, '')), '') AS Addresperson,
       p.FactualAdres,
       p.Email,
       p.PhoneNumber,
       (SELECT MAX(xo.OperationDate) FROM Operation xo WHERE xo.Person_Id = p.Id) AS LastDateEditPerson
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
JOIN CarOperation l ON l.Id = (SELECT MAX(x.Id) FROM CarOperation x WHERE x.Car_Id = c.Id)
LEFT JOIN Mark m ON m.Id = c.Mark_Id
LEFT JOIN CarName cn ON cn.Id = m.CarName_Id
LEFT JOIN OperationSpecialDocument gosd ON gosd.Id = (SELECT MAX(x.Id) FROM OperationSpecialDocument x
                                                     WHERE x.Operation_Id = l.Id AND x.SpecialDocumentType_Id = 4)
LEFT JOIN SpecialDocument gsd ON gsd.Id = gosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock gsdb ON gsdb.Id = gsd.SpecialDocumentBlock_Id
LEFT JOIN Subtype gst ON gst.Id = gsdb.Subtype_Id
LEFT JOIN Person p ON p.Id = a.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
LEFT JOIN JuridicalPerson j ON j.Id = p.Id
LEFT JOIN Country cz ON cz.Id = ph.Citizenship_Id
LEFT JOIN Address pa ON pa.Id = p.Address_Id
LEFT JOIN Region par ON par.Id = pa.Region_Id
