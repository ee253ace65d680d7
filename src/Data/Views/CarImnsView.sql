CREATE VIEW CarImnsView AS
SELECT o.Id,
       COALESCE(co.Car_Id, cdo.Car_Id) AS Car_Id,
       o.Id AS Number,
       o.OperationType_Id,
       CASE WHEN o.OperationType_Id = 8 THEN '1'
            WHEN o.OperationType_Id = 14 THEN '3'
            ELSE '2' END AS OperationTypeForSort,
       CASE WHEN o.OperationType_Id = 8 THEN 'РЕГИСТРАЦИЯ'
            WHEN o.OperationType_Id = 14 THEN 'СНЯТИЕ'
            ELSE 'ИЗМЕНЕНИЕ' END AS OperationTypeWithStealing,
       COALESCE(cv.IsInStealing, 0) AS OperationIsStealing,
       o.OperationDate,
       DATE_FORMAT(o.OperationDate, '%d.%m.%Y') AS OperationDateText,
       cv.RegistrationDate,
       DATE_FORMAT(cv.RegistrationDate, '%d.%m.%Y') AS RegistrationDateText,
       DATE_FORMAT(cv.ChangeDate, '%d.%m.%Y') AS ChangeDateText,
       DATE_FORMAT(cv.CheckupDate, '%d.%m.%Y') AS CheckupDateText,
       DATE_FORMAT(COALESCE(cv.DeregistrationDate, CASE WHEN cdo.Id IS NOT NULL THEN o.OperationDate END), '%d.%m.%Y') AS DeregistrationDateText,
       cdo.DeregistrationReason_Id,
       dr.Name AS DeregistrationReason,
       CAST(NULL AS DATETIME) AS DateStealing,
       CAST(NULL AS DATETIME) AS StealingDate,
       CAST(NULL AS CHAR) AS StealingDateText,
       CAST(NULL AS DATETIME) AS DateReturn,
       CAST(NULL AS DATETIME) AS ReturnDate,
       CAST(NULL AS CHAR) AS ReturnDateText,
       (ie.Id IS NOT NULL) AS IsExported,
       (SELECT x.IsErrorCorrected
        FROM ImnsExport x
        WHERE (x.CarOperation_Id = o.Id OR x.CarDeregistrationOperation_Id = o.Id) AND NULLIF(x.Error, '') IS NOT NULL
        ORDER BY x.Id DESC
        LIMIT 1) AS IsErrorCorrected,
       ie.Document_Id,
       CAST(ins.Code AS CHAR) AS InspectorateCode,
       c.VIN,
       cv.VINText,
       cv.CarName,
       cv.Mark,
       cv.MarkGroup_Id,
       cv.CarName AS CarType,
       CAST(NULL AS CHAR) AS CarType2018,
       cv.Category,
       m.MoverTypeName,
       (COALESCE(cv.EnginePowerKW, 0) = 0 AND NULLIF(cv.EngineNumber, '') IS NULL) AS IsTrailer,
       c.IssueYear,
       COALESCE(co.Color, cv.Color) AS Color,
       COALESCE(co.EngineNumber, cv.EngineNumber) AS EngineNumber,
       cv.EngineNumberText,
       cv.WorkNumberText,
       cv.TransmissionNumberText,
       cv.MainAxleNumberText,
       COALESCE(co.EnginePowerKW, cv.EnginePowerKW) AS EnginePowerKW,
       REPLACE(FORMAT(COALESCE(co.EnginePowerKW, cv.EnginePowerKW, 0), 2), ',', '') AS EnginePowerKWText,
       COALESCE(co.EnginePowerLS, cv.EnginePowerLS) AS EnginePowerLS,
       REPLACE(FORMAT(COALESCE(co.EnginePowerLS, cv.EnginePowerLS, 0), 2), ',', '') AS EnginePowerLSText,
       COALESCE(co.EngineVolume, cv.EngineVolume) AS EngineVolume,
       cv.IssuedGrz,
       cv.GrzIssueDate,
       NULLIF(CONCAT_WS(' ', LPAD(prev.GrzNumber, 4, '0'), NULLIF(prev.GrzSerie, ''), prev.GrzCode), '') AS GrzBefore,
       prevo.OperationDate AS GrzBeforeDate,
       cv.IssuedSvr,
       COALESCE(co.SvrIssueDate, cv.SvrIssueDate) AS SvrIssueDate,
       DATE_FORMAT(COALESCE(co.SvrIssueDate, cv.SvrIssueDate), '%d.%m.%Y') AS SvrIssueDateText,
       NULLIF(CONCAT_WS(' ', NULLIF(prev.SvrSerie, ''), LPAD(prev.SvrNumber, 6, '0')), '') AS IssuedSvrBefore,
       prev.SvrIssueDate AS SvrIssueDateBefore,
       cv.IssuedPsm,
       cv.CurrentPsm,
       cv.PsmIssueDate AS CurrentPsmDate,
       cv.DiscardPsm AS PsmBefore,
       cv.DiscardPsmIssueDate AS PsmBeforeDate,
       pv.PersonGroup_Id,
       (pv.PersonGroup_Id = 1) AS IsPhysical,
       (ph.Citizenship_Id IS NOT NULL AND cz.Name NOT LIKE 'Росси%') AS IsForeign,
       pv.Name AS PersonName,
       pv.Address AS PersonAddress,
       CONCAT_WS(',', '', IFNULL(a.ZipCode, ''), IFNULL(r.Name, ''), IFNULL(a.RegionDistrict, ''), IFNULL(a.City, ''),
                 IFNULL(a.CityDistrict, ''), '', IFNULL(a.Village, ''), IFNULL(a.Street, ''), IFNULL(a.HouseNumber, ''),
                 IFNULL(a.Building, ''), IFNULL(a.ApartmentNumber, '')) AS PersonImnsAddress,
       ph.Surname,
       ph.Firstname,
       ph.Middlename,
       ph.Sex,
       ph.BirthDate,
       DATE_FORMAT(ph.BirthDate, '%d.%m.%Y') AS BirthDateText,
       ph.Birthplace AS BirthPlace,
       cz.Name AS Citizenship,
       CASE WHEN ph.Id IS NOT NULL AND (ph.Citizenship_Id IS NULL OR cz.Name LIKE 'Росси%') THEN 643 END AS CitizenshipCode,
       CAST(NULL AS SIGNED) AS CountryCode,
       it.Code AS IdentityDocumentTypeCode,
       ph.IdentityDocumentNumber,
       CASE WHEN LOCATE(' ', TRIM(ph.IdentityDocumentNumber)) > 0
            THEN SUBSTRING_INDEX(TRIM(ph.IdentityDocumentNumber), ' ', 1) END AS IdentityDocumentSerieText,
       SUBSTRING_INDEX(TRIM(ph.IdentityDocumentNumber), ' ', -1) AS IdentityDocumentNumberText,
       ph.IdentityDocumentIssued,
       ph.IdentityDocumentIssueDate,
       DATE_FORMAT(ph.IdentityDocumentIssueDate, '%d.%m.%Y') AS IdentityDocumentIssueDateText,
       pe.Inn,
       CASE WHEN j.Id IS NOT NULL THEN pe.Inn END AS InnText,
       j.Kpp,
       j.Kpp AS KppText,
       pv.Ogrn,
       j.Ogrn AS OgrnText,
       a.ZipCode,
       r.Name AS Region,
       a.RegionDistrict,
       a.City,
       a.CityDistrict,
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
LEFT JOIN Mark m ON m.Id = c.Mark_Id
LEFT JOIN DeregistrationReason dr ON dr.Id = cdo.DeregistrationReason_Id
LEFT JOIN Inspectorate ins ON ins.Id = o.Inspectorate_Id
LEFT JOIN CarOperation prev ON prev.Id = (SELECT MAX(x.Id) FROM CarOperation x WHERE x.Car_Id = c.Id AND x.Id < o.Id)
LEFT JOIN Operation prevo ON prevo.Id = prev.Id
LEFT JOIN ImnsExport ie ON ie.Id = (SELECT MAX(x.Id) FROM ImnsExport x WHERE x.CarOperation_Id = o.Id OR x.CarDeregistrationOperation_Id = o.Id)
LEFT JOIN PersonView pv ON pv.Id = o.Person_Id
LEFT JOIN Person pe ON pe.Id = o.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = o.Person_Id
LEFT JOIN JuridicalPerson j ON j.Id = o.Person_Id
LEFT JOIN Address a ON a.Id = pe.Address_Id
LEFT JOIN Region r ON r.Id = a.Region_Id
LEFT JOIN Country cz ON cz.Id = ph.Citizenship_Id
LEFT JOIN IdentityDocumentType it ON it.Id = ph.IdentityDocumentType_Id
