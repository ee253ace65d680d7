CREATE VIEW CarRectalView AS
SELECT r.Id,
       ro.OperationDate AS RegistrationDate,
       DATE_FORMAT(ro.OperationDate, '%d.%m.%Y') AS RegistrationDateText,
       c.Name AS CarName,
       m.Name AS Mark,
       COALESCE(NULLIF(TRIM(l.WorkNumber), ''), 'ОТСУТСТВУЕТ') AS WorkNumberText,
       COALESCE(NULLIF(TRIM(l.EngineNumber), ''), 'ОТСУТСТВУЕТ') AS EngineNumberText,
       COALESCE(NULLIF(TRIM(l.TransmissionNumber), ''), 'ОТСУТСТВУЕТ') AS TransmissionNumberText,
       COALESCE(NULLIF(TRIM(l.MainAxleNumber), ''), 'ОТСУТСТВУЕТ') AS MainAxleNumberText,
       c.IssueYear,
       l.Color,
       CASE WHEN pp.Id IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(pp.Surname, ''), NULLIF(pp.Firstname, ''), NULLIF(pp.Middlename, ''))
            ELSE p.Name END AS PersonName,
       p.Inn,
       NULLIF(CONCAT_WS(', ', NULLIF(a.ZipCode, ''), NULLIF(ar.Name, ''), NULLIF(a.RegionDistrict, ''), NULLIF(a.City, ''),
                        NULLIF(a.CityDistrict, ''), NULLIF(a.Village, ''), NULLIF(a.Street, ''), NULLIF(a.HouseNumber, ''),
                        NULLIF(a.Building, ''), NULLIF(a.ApartmentNumber, '')), '') AS PersonAddress,
       CASE WHEN psd.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(psdb.Serie, ''), LPAD(psd.Number, 6, '0'))
            WHEN l.PsmNumber IS NOT NULL THEN CONCAT_WS(' ', NULLIF(l.PsmSerie, ''), LPAD(l.PsmNumber, 6, '0'))
            WHEN c.DiscardPsmNumber IS NOT NULL OR NULLIF(c.DiscardPsmSerie, '') IS NOT NULL
                 THEN CONCAT_WS(' ', NULLIF(c.DiscardPsmSerie, ''), LPAD(c.DiscardPsmNumber, 6, '0'))
       END AS IssuedPsm,
       CASE WHEN ssd.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(ssdb.Serie, ''), LPAD(ssd.Number, 6, '0'))
            WHEN l.SvrNumber IS NOT NULL THEN CONCAT_WS(' ', NULLIF(l.SvrSerie, ''), LPAD(l.SvrNumber, 6, '0'))
       END AS IssuedSvr,
       CASE WHEN gsd.Id IS NOT NULL THEN CONCAT_WS(' ', LPAD(gsd.Number, 4, '0'), NULLIF(gsdb.Serie, ''), LPAD(gst.Code, 2, '0'))
            WHEN gop.Id IS NOT NULL THEN gop.ReissueGRZ
            WHEN l.GrzNumber IS NOT NULL THEN CONCAT_WS(' ', LPAD(l.GrzNumber, 4, '0'), NULLIF(l.GrzSerie, ''), LPAD(l.GrzCode, 2, '0'))
       END AS IssuedGrz,
       CASE WHEN l.Id <> r.Id THEN DATE_FORMAT(lo.OperationDate, '%d.%m.%Y') END AS ChangeDateText,
       DATE_FORMAT(chko.OperationDate, '%d.%m.%Y') AS CheckupDateText,
       DATE_FORMAT(dop.OperationDate, '%d.%m.%Y') AS DeregistrationDateText,
       dr.Name AS DeregistrationReason,
       CAST(insp.Code AS CHAR) AS InspectorateCode,
       COALESCE(dop.OperationDate, lo.OperationDate) AS OperationDate,
       CAST(COALESCE(dop.OperationType_Id, lo.OperationType_Id) AS INT) AS OperationTypeForSort,
       dop.OperationDate AS DeregistrationDate,
       COALESCE(NULLIF(TRIM(c.VIN), ''), 'ОТСУТСТВУЕТ') AS VINText,
       l.EnginePowerKW,
       l.EnginePowerLS,
       l.EngineVolume,
       cat.Code AS Category,
       COALESCE(jp.Ogrn, pp.Ogrnip) AS Ogrn,
       jp.Kpp,
       ar.Name AS Region,
       a.RegionDistrict,
       a.City,
       a.CityDistrict,
       a.Village,
       a.Street,
       a.HouseNumber,
       a.Building,
       a.ApartmentNumber,
       st.StealingDate,
       st.DateReturn AS ReturnDate,
       chko.OperationDate AS CheckupDate
FROM CarOperation r
JOIN Operation ro ON ro.Id = r.Id AND ro.OperationType_Id = 8
JOIN Car c ON c.Id = r.Car_Id
JOIN CarOperation l ON l.Id = (SELECT MAX(x.Id)
                               FROM CarOperation x
                               WHERE x.Car_Id = r.Car_Id AND x.Id >= r.Id
                                 AND NOT EXISTS (SELECT 1
                                                 FROM CarOperation n
                                                 JOIN Operation nop ON nop.Id = n.Id
                                                 WHERE n.Car_Id = r.Car_Id AND nop.OperationType_Id = 8
                                                   AND n.Id > r.Id AND n.Id <= x.Id))
JOIN Operation lo ON lo.Id = l.Id
LEFT JOIN CarOperation gop ON gop.Id = (SELECT MAX(x.Id)
                                        FROM CarOperation x
                                        WHERE x.Car_Id = r.Car_Id AND x.Id BETWEEN r.Id AND l.Id
                                          AND (NULLIF(x.ReissueGRZ, '') IS NOT NULL
                                               OR EXISTS (SELECT 1 FROM OperationSpecialDocument xo
                                                          WHERE xo.Operation_Id = x.Id AND xo.SpecialDocumentType_Id = 4)))
LEFT JOIN OperationSpecialDocument gosd ON gosd.Id = (SELECT MAX(xo.Id) FROM OperationSpecialDocument xo
                                                      WHERE xo.Operation_Id = gop.Id AND xo.SpecialDocumentType_Id = 4)
LEFT JOIN SpecialDocument gsd ON gsd.Id = gosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock gsdb ON gsdb.Id = gsd.SpecialDocumentBlock_Id
LEFT JOIN Subtype gst ON gst.Id = gsdb.Subtype_Id
LEFT JOIN OperationSpecialDocument posd ON posd.Id = (SELECT MAX(xo.Id)
                                                      FROM OperationSpecialDocument xo
                                                      JOIN CarOperation x ON x.Id = xo.Operation_Id
                                                      WHERE x.Car_Id = r.Car_Id AND x.Id BETWEEN r.Id AND l.Id
                                                        AND xo.SpecialDocumentType_Id = 18)
LEFT JOIN SpecialDocument psd ON psd.Id = posd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock psdb ON psdb.Id = psd.SpecialDocumentBlock_Id
LEFT JOIN OperationSpecialDocument sosd ON sosd.Id = (SELECT MAX(xo.Id)
                                                      FROM OperationSpecialDocument xo
                                                      JOIN CarOperation x ON x.Id = xo.Operation_Id
                                                      WHERE x.Car_Id = r.Car_Id AND x.Id BETWEEN r.Id AND l.Id
                                                        AND xo.SpecialDocumentType_Id = 11)
LEFT JOIN SpecialDocument ssd ON ssd.Id = sosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock ssdb ON ssdb.Id = ssd.SpecialDocumentBlock_Id
LEFT JOIN Mark m ON m.Id = c.Mark_Id
LEFT JOIN Category cat ON cat.Id = l.Category_Id
LEFT JOIN Person p ON p.Id = ro.Person_Id
LEFT JOIN PhysicalPerson pp ON pp.Id = p.Id
LEFT JOIN JuridicalPerson jp ON jp.Id = p.Id
LEFT JOIN Address a ON a.Id = p.Address_Id
LEFT JOIN Region ar ON ar.Id = a.Region_Id
LEFT JOIN Inspectorate insp ON insp.Id = ro.Inspectorate_Id
LEFT JOIN CarDeregistrationOperation d ON d.Id = (SELECT dd.Id
                                                  FROM CarDeregistrationOperation dd
                                                  JOIN Operation ddo ON ddo.Id = dd.Id
                                                  WHERE dd.Car_Id = r.Car_Id AND ddo.OperationDate >= ro.OperationDate
                                                  ORDER BY ddo.OperationDate, dd.Id
                                                  LIMIT 1)
LEFT JOIN Operation dop ON dop.Id = d.Id
LEFT JOIN DeregistrationReason dr ON dr.Id = d.DeregistrationReason_Id
LEFT JOIN Stealing st ON st.Id = (SELECT s2.Id
                                  FROM Stealing s2
                                  WHERE (NULLIF(TRIM(c.VIN), '') IS NOT NULL AND s2.VIN = c.VIN)
                                     OR (NULLIF(TRIM(l.WorkNumber), '') IS NOT NULL AND s2.WorkNumber = l.WorkNumber)
                                  ORDER BY s2.StealingDate DESC, s2.Id DESC
                                  LIMIT 1)
LEFT JOIN Operation chko ON chko.Id = (SELECT ch.Id
                                       FROM CheckupRegisteredCarOperation ch
                                       JOIN Operation cho ON cho.Id = ch.Id
                                       JOIN CarOperation chc ON chc.Id = ch.CarOperation_Id
                                       WHERE chc.Car_Id = c.Id
                                       ORDER BY cho.OperationDate DESC, ch.Id DESC
                                       LIMIT 1)
