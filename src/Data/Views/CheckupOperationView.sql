CREATE VIEW CheckupOperationView AS
SELECT o.Id,
       o.OperationType_Id,
       o.OperationDate,
       c.NextCheckupDate,
       c.CheckupResult_Id AS CheckupResultId,
       cr.Name AS ResultName,
       CASE WHEN cd.Id IS NULL THEN NULL ELSE CONCAT(COALESCE(cb.Serie, ''), ' ', COALESCE(LPAD(cd.Number, 6, '0'), '')) END AS SerieNumber,
       CASE WHEN ad.Id IS NULL THEN NULL ELSE CONCAT(COALESCE(ab.Serie, ''), ' ', COALESCE(LPAD(ad.Number, 6, '0'), '')) END AS ActSerieNumber,
       c.NumberOfAct,
       c.SpecialMarks,
       o.Note,
       o.Inspectorate_Id,
       i.Code AS InspectorateCode,
       0 AS IsTempRegistration,
       CAST(NULL AS SIGNED) AS TempRegistration_Id,
       0 AS IsCheckupForOtherInsp,
       co.Car_Id,
       m.Name AS Mark,
       cv.GrzSerieNumber AS Grz,
       cv.GrzSerie,
       cv.GrzNumber,
       cv.GrzRegion AS GrzCode,
       o.Person_Id,
       CASE WHEN ph.Id IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, ''))
            ELSE p.Name END AS Name,
       NULLIF(CONCAT_WS(', ', NULLIF(a.ZipCode, ''), NULLIF(r.Name, ''), NULLIF(a.RegionDistrict, ''), NULLIF(a.City, ''),
                        NULLIF(a.CityDistrict, ''), NULLIF(a.Village, ''), NULLIF(a.Street, ''), NULLIF(a.HouseNumber, ''),
                        NULLIF(a.Building, ''), NULLIF(a.ApartmentNumber, '')), '') AS Address,
       p.PhoneNumber,
       cb.Serie AS SpecialDocumentSerie,
       cd.Number AS SpecialDocumentNumber
FROM CheckupRegisteredCarOperation c
JOIN Operation o ON o.Id = c.Id
LEFT JOIN CheckupResult cr ON cr.Id = c.CheckupResult_Id
LEFT JOIN Inspectorate i ON i.Id = o.Inspectorate_Id
LEFT JOIN CarOperation co ON co.Id = c.CarOperation_Id
LEFT JOIN CarView cv ON cv.Id = c.CarOperation_Id
LEFT JOIN Car car ON car.Id = co.Car_Id
LEFT JOIN Mark m ON m.Id = car.Mark_Id
LEFT JOIN Person p ON p.Id = o.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
LEFT JOIN Address a ON a.Id = p.Address_Id
LEFT JOIN Region r ON r.Id = a.Region_Id
LEFT JOIN OperationSpecialDocument cosd ON cosd.Id = (SELECT MIN(x.Id) FROM OperationSpecialDocument x
                                                      WHERE x.Operation_Id = o.Id AND x.SpecialDocumentType_Id = 1)
LEFT JOIN SpecialDocument cd ON cd.Id = cosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock cb ON cb.Id = cd.SpecialDocumentBlock_Id
LEFT JOIN OperationSpecialDocument aosd ON aosd.Id = (SELECT MIN(x.Id) FROM OperationSpecialDocument x
                                                      WHERE x.Operation_Id = o.Id AND x.SpecialDocumentType_Id IN (2, 9))
LEFT JOIN SpecialDocument ad ON ad.Id = aosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock ab ON ab.Id = ad.SpecialDocumentBlock_Id
UNION ALL
SELECT o.Id,
       o.OperationType_Id,
       o.OperationDate,
       c.NextCheckupDate,
       c.CheckupResult_Id,
       cr.Name,
       CASE WHEN cd.Id IS NULL THEN NULL ELSE CONCAT(COALESCE(cb.Serie, ''), ' ', COALESCE(LPAD(cd.Number, 6, '0'), '')) END,
       CASE WHEN ad.Id IS NULL THEN NULL ELSE CONCAT(COALESCE(ab.Serie, ''), ' ', COALESCE(LPAD(ad.Number, 6, '0'), '')) END,
       c.NumberOfAct,
       c.SpecialMarks,
       o.Note,
       o.Inspectorate_Id,
       i.Code,
       1,
       t.Id,
       CASE WHEN t.IsCheckup = 1 THEN 1 ELSE 0 END,
       CAST(NULL AS SIGNED),
       t.MarkName,
       t.GRZNumber,
       CASE WHEN t.GRZNumber REGEXP '^[0-9]{4} ?[^ 0-9]{2} ?[0-9]{2,3}$'
            THEN SUBSTRING(REPLACE(t.GRZNumber, ' ', ''), 5, 2) END,
       CASE WHEN t.GRZNumber REGEXP '^[0-9]{4} ?[^ 0-9]{2} ?[0-9]{2,3}$'
            THEN CAST(SUBSTRING(REPLACE(t.GRZNumber, ' ', ''), 1, 4) AS SIGNED) END,
       CASE WHEN t.GRZNumber REGEXP '^[0-9]{4} ?[^ 0-9]{2} ?[0-9]{2,3}$'
            THEN CAST(SUBSTRING(REPLACE(t.GRZNumber, ' ', ''), 7) AS SIGNED) END,
       o.Person_Id,
       CASE WHEN ph.Id IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, ''))
            ELSE p.Name END,
       NULLIF(CONCAT_WS(', ', NULLIF(a.ZipCode, ''), NULLIF(r.Name, ''), NULLIF(a.RegionDistrict, ''), NULLIF(a.City, ''),
                        NULLIF(a.CityDistrict, ''), NULLIF(a.Village, ''), NULLIF(a.Street, ''), NULLIF(a.HouseNumber, ''),
                        NULLIF(a.Building, ''), NULLIF(a.ApartmentNumber, '')), ''),
       p.PhoneNumber,
       cb.Serie,
       cd.Number
FROM CheckupTempRegistrationCarOperation c
JOIN Operation o ON o.Id = c.Id
LEFT JOIN TempRegistrationOperation t ON t.Id = c.TempRegistrationOperation_Id
LEFT JOIN CheckupResult cr ON cr.Id = c.CheckupResult_Id
LEFT JOIN Inspectorate i ON i.Id = o.Inspectorate_Id
LEFT JOIN Person p ON p.Id = o.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
LEFT JOIN Address a ON a.Id = p.Address_Id
LEFT JOIN Region r ON r.Id = a.Region_Id
LEFT JOIN OperationSpecialDocument cosd ON cosd.Id = (SELECT MIN(x.Id) FROM OperationSpecialDocument x
                                                      WHERE x.Operation_Id = o.Id AND x.SpecialDocumentType_Id = 1)
LEFT JOIN SpecialDocument cd ON cd.Id = cosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock cb ON cb.Id = cd.SpecialDocumentBlock_Id
LEFT JOIN OperationSpecialDocument aosd ON aosd.Id = (SELECT MIN(x.Id) FROM OperationSpecialDocument x
                                                      WHERE x.Operation_Id = o.Id AND x.SpecialDocumentType_Id IN (2, 9))
LEFT JOIN SpecialDocument ad ON ad.Id = aosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock ab ON ab.Id = ad.SpecialDocumentBlock_Id
