CREATE VIEW CarImnsView2 AS
SELECT o.Id,
       o.Id AS Number,
       CASE WHEN o.OperationType_Id = 8 THEN 1
            WHEN o.OperationType_Id = 14 THEN 3
            ELSE 2 END AS TypeOperation,
       o.OperationDate,
       ins.Code AS InspectorateCode,
       CAST(cv.MarkGroup_Id AS SIGNED) AS CodeTS,
       cv.Category AS CategoryTS,
       c.VIN,
       cv.IssuedGrz AS CurrentGRZ,
       cv.Mark,
       c.IssueYear,
       COALESCE(co.EngineNumber, cv.EngineNumber) AS EngineNumber,
       COALESCE(co.WorkNumber, cv.WorkNumber) AS WorkNumber,
       COALESCE(co.MainAxleNumber, cv.MainAxleNumber) AS MainAxleNumber,
       COALESCE(co.EnginePowerKW, cv.EnginePowerKW) AS EnginePowerKW,
       COALESCE(co.EnginePowerLS, cv.EnginePowerLS) AS EnginePowerLS,
       1 AS CodeRegistrationDocument,
       cv.CurrentPsm AS PsmSerieNumber,
       cv.PsmIssueDate,
       pv.PersonGroup_Id AS PersonType,
       pv.PersonGroup_Id AS OwnType,
       CASE WHEN j.Id IS NOT NULL THEN pe.Name ELSE ph.Surname END AS JuridicalPersonName,
       ph.Firstname AS FirstName,
       ph.Middlename AS MiddleName,
       pe.Inn,
       j.Kpp,
       COALESCE(j.Ogrn, ph.Ogrnip) AS Ogrn,
       ph.BirthDate AS BithDate,
       ph.Birthplace AS BirthPlace,
       ph.Sex,
       it.Code AS IdentityDocumentTypeCode,
       ph.IdentityDocumentNumber,
       ph.IdentityDocumentIssued,
       ph.IdentityDocumentIssueDate,
       cz.Name AS Citizenship,
       a.ZipCode,
       a.RegionDistrict,
       a.City,
       a.Village,
       a.Street,
       a.HouseNumber,
       a.Building,
       a.ApartmentNumber
FROM Operation o
LEFT JOIN CarOperation co ON co.Id = o.Id
LEFT JOIN CarDeregistrationOperation cdo ON cdo.Id = o.Id
JOIN Car c ON c.Id = COALESCE(co.Car_Id, cdo.Car_Id)
LEFT JOIN CarView cv ON cv.Id = (SELECT MAX(x.Id) FROM CarView x WHERE x.Car_Id = c.Id)
LEFT JOIN Inspectorate ins ON ins.Id = o.Inspectorate_Id
LEFT JOIN PersonView pv ON pv.Id = o.Person_Id
LEFT JOIN Person pe ON pe.Id = o.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = o.Person_Id
LEFT JOIN JuridicalPerson j ON j.Id = o.Person_Id
LEFT JOIN Address a ON a.Id = pe.Address_Id
LEFT JOIN Country cz ON cz.Id = ph.Citizenship_Id
LEFT JOIN IdentityDocumentType it ON it.Id = ph.IdentityDocumentType_Id
