CREATE VIEW PersonView AS
SELECT p.Id,
       pg.Id AS PersonGroup_Id,
       p.Number,
       CASE WHEN ph.Id IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, ''))
            ELSE p.Name END AS Name,
       ph.PhysicalPersonType_Id,
       p.Inn,
       j.Kpp,
       COALESCE(j.Ogrn, ph.Ogrnip) AS Ogrn,
       NULLIF(CONCAT_WS(', ', NULLIF(a.ZipCode, ''), NULLIF(r.Name, ''), NULLIF(a.RegionDistrict, ''), NULLIF(a.City, ''),
                        NULLIF(a.CityDistrict, ''), NULLIF(a.Village, ''), NULLIF(a.Street, ''), NULLIF(a.HouseNumber, ''),
                        NULLIF(a.Building, ''), NULLIF(a.ApartmentNumber, '')), '') AS Address,
       a.ZipCode,
       a.RegionDistrict,
       a.CityDistrict,
       p.PhoneNumber,
       p.Email,
       ph.BirthDate,
       ph.Birthplace AS BirthPlace,
       NULLIF(CONCAT_WS(' ', it.Name, NULLIF(ph.IdentityDocumentNumber, '')), '') AS IdentityDocument,
       ph.IdentityDocumentIssued,
       ph.IdentityDocumentIssueDate,
       ph.IdentityDocumentIssuedCode,
       NULLIF(CONCAT_WS(' ', it.Name, NULLIF(ph.IdentityDocumentNumber, ''), NULLIF(ph.IdentityDocumentIssued, ''),
                        DATE_FORMAT(ph.IdentityDocumentIssueDate, '%d.%m.%Y')), '') AS FullIdentituDocument,
       ph.CertificateSerieNumber,
       NULLIF(CONCAT_WS(' ', NULLIF(p.EmpoweredSurname, ''), NULLIF(p.EmpoweredFirstname, ''), NULLIF(p.EmpoweredMiddlename, '')), '') AS EmpoweredFullName,
       p.EmpoweredBirthDate,
       NULLIF(CONCAT_WS(' ', et.Name, NULLIF(p.EmpoweredIdentityDocumentNumber, '')), '') AS EmpoweredIdentityDocument,
       p.EmpoweredIdentityDocumentIssued,
       p.EmpoweredIdentityDocumentIssueDate,
       NULLIF(CONCAT_WS(' ', et.Name, NULLIF(p.EmpoweredIdentityDocumentNumber, ''), NULLIF(p.EmpoweredIdentityDocumentIssued, ''),
                        DATE_FORMAT(p.EmpoweredIdentityDocumentIssueDate, '%d.%m.%Y')), '') AS EmpoweredIdentityDocumentText,
       p.EmpoweredAuthorityDocumentType,
       p.EmpoweredAuthorityDocumentNumber,
       p.EmpoweredAuthorityDocumentIssued,
       p.EmpoweredAuthorityDocumentBeginDate,
       p.EmpoweredAuthorityDocumentEndDate,
       COALESCE(j.OrganizationTypeChange, 0) AS ChangingOrganizationType,
       p.HasNoGostax,
       p.Inspectorate_Id
FROM Person p
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
LEFT JOIN JuridicalPerson j ON j.Id = p.Id
JOIN PersonGroup pg ON pg.Id = CASE WHEN j.Id IS NOT NULL THEN 2 ELSE 1 END
LEFT JOIN Address a ON a.Id = p.Address_Id
LEFT JOIN Region r ON r.Id = a.Region_Id
LEFT JOIN IdentityDocumentType it ON it.Id = ph.IdentityDocumentType_Id
LEFT JOIN IdentityDocumentType et ON et.Id = p.EmpoweredIdentityDocumentType_Id
