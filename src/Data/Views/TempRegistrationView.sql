CREATE VIEW TempRegistrationView AS
SELECT t.Id,
       o.Person_Id,
       CASE WHEN ph.Id IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, ''))
            ELSE p.Name END AS PersonName,
       NULLIF(CONCAT_WS(', ', NULLIF(a.ZipCode, ''), NULLIF(r.Name, ''), NULLIF(a.RegionDistrict, ''), NULLIF(a.City, ''),
                        NULLIF(a.CityDistrict, ''), NULLIF(a.Village, ''), NULLIF(a.Street, ''), NULLIF(a.HouseNumber, ''),
                        NULLIF(a.Building, ''), NULLIF(a.ApartmentNumber, '')), '') AS PersonAddress,
       o.Inspectorate_Id,
       COALESCE(i.Code, 0) AS InspectorateCode,
       o.OperationDate,
       o.OperationDate AS StartDate,
       t.EndDate,
       t.DeregistrationDate,
       t.GRZNumber,
       t.Name AS CarName,
       t.MarkName AS Mark,
       t.MarkGroup_Id,
       cat.Code AS CarCategory,
       t.IssueYear,
       t.Color,
       t.WorkNumber,
       COALESCE(NULLIF(TRIM(t.WorkNumber), ''), 'ОТСУТСТВУЕТ') AS WorkNumberText,
       t.EngineNumber,
       COALESCE(NULLIF(TRIM(t.EngineNumber), ''), 'ОТСУТСТВУЕТ') AS EngineNumberText,
       t.TransmissionNumber,
       COALESCE(NULLIF(TRIM(t.TransmissionNumber), ''), 'ОТСУТСТВУЕТ') AS TransmissionNumberText,
       t.MainAxleNumber,
       COALESCE(NULLIF(TRIM(t.MainAxleNumber), ''), 'ОТСУТСТВУЕТ') AS MainAxleNumberText,
       t.OtherAxleNumber,
       COALESCE(NULLIF(TRIM(t.OtherAxleNumber), ''), 'ОТСУТСТВУЕТ') AS OtherAxleNumbersText,
       COALESCE(NULLIF(CONCAT_WS(', ', NULLIF(TRIM(t.MainAxleNumber), ''), NULLIF(TRIM(t.OtherAxleNumber), '')), ''),
                'ОТСУТСТВУЕТ') AS AllAxleNumbersText,
       t.DiscardPsmSerie,
       t.DiscardPsmNumber,
       t.DiscardSvrSerie,
       t.DiscardSvrNumber,
       t.OsagoSerie,
       t.OsagoNumber,
       t.OsagoStartDate,
       t.OsagoEndDate,
       ic.Name AS InsuranceCompanyName,
       tro.Name AS TempRegistrationOwnerName,
       tro.Address AS TempRegistrationOwnerAddress,
       o.Note,
       t.IsCheckup,
       lc.Id AS CheckupTempRegistration_Id,
       lco.OperationDate AS CheckupDate,
       lc.NextCheckupDate,
       lc.CheckupResult_Id,
       cr.Name AS CheckupResult,
       cb.Serie AS CheckupSerie,
       cd.Number AS CheckupNumber,
       CASE WHEN cd.Id IS NULL THEN NULL ELSE CONCAT(COALESCE(cb.Serie, ''), ' ', COALESCE(LPAD(cd.Number, 6, '0'), '')) END AS CheckupSerieWithNumber,
       CASE WHEN ad.Id IS NULL THEN NULL ELSE CONCAT(COALESCE(ab.Serie, ''), ' ', COALESCE(LPAD(ad.Number, 6, '0'), '')) END AS ActSerieNumber,
       lco.Note AS Note_Checkup
FROM TempRegistrationOperation t
JOIN Operation o ON o.Id = t.Id
LEFT JOIN Person p ON p.Id = o.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
LEFT JOIN Address a ON a.Id = p.Address_Id
LEFT JOIN Region r ON r.Id = a.Region_Id
LEFT JOIN Inspectorate i ON i.Id = o.Inspectorate_Id
LEFT JOIN Category cat ON cat.Id = t.Category_Id
LEFT JOIN InsuranceCompany ic ON ic.Id = t.InsuranceCompany_Id
LEFT JOIN TempRegistrationOwner tro ON tro.Id = t.TempRegistrationOwner_Id
LEFT JOIN CheckupTempRegistrationCarOperation lc ON lc.Id = (SELECT c2.Id FROM CheckupTempRegistrationCarOperation c2
                                                             JOIN Operation o2 ON o2.Id = c2.Id
                                                             WHERE c2.TempRegistrationOperation_Id = t.Id
                                                             ORDER BY o2.OperationDate DESC, c2.Id DESC LIMIT 1)
LEFT JOIN Operation lco ON lco.Id = lc.Id
LEFT JOIN CheckupResult cr ON cr.Id = lc.CheckupResult_Id
LEFT JOIN OperationSpecialDocument cosd ON cosd.Id = (SELECT MIN(x.Id) FROM OperationSpecialDocument x
                                                      WHERE x.Operation_Id = lc.Id AND x.SpecialDocumentType_Id = 1)
LEFT JOIN SpecialDocument cd ON cd.Id = cosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock cb ON cb.Id = cd.SpecialDocumentBlock_Id
LEFT JOIN OperationSpecialDocument aosd ON aosd.Id = (SELECT MIN(x.Id) FROM OperationSpecialDocument x
                                                      WHERE x.Operation_Id = lc.Id AND x.SpecialDocumentType_Id IN (2, 9))
LEFT JOIN SpecialDocument ad ON ad.Id = aosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock ab ON ab.Id = ad.SpecialDocumentBlock_Id
