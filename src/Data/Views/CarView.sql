CREATE VIEW CarView AS
SELECT r.Id,
       r.Car_Id,
       ro.Person_Id,
       CASE WHEN pp.Id IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(pp.Surname, ''), NULLIF(pp.Firstname, ''), NULLIF(pp.Middlename, ''))
            ELSE p.Name END AS PersonName,
       NULLIF(CONCAT_WS(', ', NULLIF(a.ZipCode, ''), NULLIF(ar.Name, ''), NULLIF(a.RegionDistrict, ''), NULLIF(a.City, ''),
                        NULLIF(a.CityDistrict, ''), NULLIF(a.Village, ''), NULLIF(a.Street, ''), NULLIF(a.HouseNumber, ''),
                        NULLIF(a.Building, ''), NULLIF(a.ApartmentNumber, '')), '') AS PersonAddress,
       p.PhoneNumber AS PersonPhoneNumber,
       p.Number AS PersonNumber,
       pg.Id AS PersonGroup_Id,
       pg.Name AS PersonGroupName,
       p.Inn,
       jp.Kpp,
       COALESCE(jp.Ogrn, pp.Ogrnip) AS Ogrn,
       lot.Name AS ActivityTypeName,
       m.Name AS Mark,
       c.Name AS CarName,
       NULLIF(CONCAT_WS(' ', NULLIF(c.Name, ''), NULLIF(m.Name, '')), '') AS CarNameAndMark,
       cn.MarkGroup_Id,
       mg.Name AS MarkGroupName,
       m.MoverTypeName AS MoverType,
       c.VIN,
       COALESCE(NULLIF(TRIM(c.VIN), ''), 'ОТСУТСТВУЕТ') AS VINText,
       c.IssueYear,
       c.InUse,
       l.Color,
       cat.Code AS Category,
       l.WorkNumber,
       COALESCE(NULLIF(TRIM(l.WorkNumber), ''), 'ОТСУТСТВУЕТ') AS WorkNumberText,
       l.EngineNumber,
       COALESCE(NULLIF(TRIM(l.EngineNumber), ''), 'ОТСУТСТВУЕТ') AS EngineNumberText,
       l.TransmissionNumber,
       COALESCE(NULLIF(TRIM(l.TransmissionNumber), ''), 'ОТСУТСТВУЕТ') AS TransmissionNumberText,
       l.MainAxleNumber,
       COALESCE(NULLIF(TRIM(l.MainAxleNumber), ''), 'ОТСУТСТВУЕТ') AS MainAxleNumberText,
       l.OtherAxleNumbers,
       COALESCE(NULLIF(TRIM(l.OtherAxleNumbers), ''), 'ОТСУТСТВУЕТ') AS OtherAxleNumbersText,
       NULLIF(CONCAT_WS(', ', NULLIF(TRIM(l.MainAxleNumber), ''), NULLIF(TRIM(l.OtherAxleNumbers), '')), '') AS AllAxleNumbers,
       COALESCE(NULLIF(CONCAT_WS(', ', NULLIF(TRIM(l.MainAxleNumber), ''), NULLIF(TRIM(l.OtherAxleNumbers), '')), ''),
                'ОТСУТСТВУЕТ') AS AllAxleNumbersText,
       l.EngineModelName AS EngineModel,
       et.Name AS EngineType,
       l.EngineCount,
       l.EngineVolume,
       l.EnginePowerKW,
       l.EnginePowerLS,
       ROUND(l.EnginePowerKW, 2) AS EnginePowerKWRounded,
       ROUND(l.EnginePowerLS, 2) AS EnginePowerLSRounded,
       l.MaxAdmissibleMass,
       m.Mass,
       m.MaxSpeed,
       m.Length,
       m.Width,
       m.Height,
       NULLIF(CONCAT_WS('x', m.Length, m.Width, m.Height), '') AS Dimensions,
       NULLIF(CONCAT_WS(', ', NULLIF(orf.Name, ''), NULLIF(orf.Address, '')), '') AS OriginFactory,
       orf.Name AS OriginFactoryName,
       orf.Address AS OriginFactoryAddress,
       CAST(NULL AS CHAR) AS FactoryCountry,
       cert.Number AS CertificateNumber,
       cert.Issued AS CertificateIssued,
       cert.IssueDate AS CertificateIssueDate,
       CASE WHEN gsd.Id IS NOT NULL THEN CONCAT_WS(' ', LPAD(gsd.Number, 4, '0'), NULLIF(gsdb.Serie, ''), LPAD(gst.Code, 2, '0'))
            WHEN gop.Id IS NOT NULL THEN gop.ReissueGRZ
            WHEN l.GrzNumber IS NOT NULL THEN CONCAT_WS(' ', LPAD(l.GrzNumber, 4, '0'), NULLIF(l.GrzSerie, ''), LPAD(l.GrzCode, 2, '0'))
       END AS IssuedGrz,
       CASE WHEN gsd.Id IS NOT NULL THEN gsdb.Serie WHEN gop.Id IS NOT NULL THEN gop.ReissueGRZSerie ELSE l.GrzSerie END AS GrzSerie,
       CASE WHEN gsd.Id IS NOT NULL THEN gsd.Number WHEN gop.Id IS NOT NULL THEN gop.ReissueGRZNumber ELSE l.GrzNumber END AS GrzNumber,
       CASE WHEN gsd.Id IS NOT NULL THEN gst.Code WHEN gop.Id IS NOT NULL THEN gop.ReissueGRZCode ELSE l.GrzCode END AS GrzRegion,
       CASE WHEN gsd.Id IS NOT NULL THEN CONCAT_WS(' ', LPAD(gsd.Number, 4, '0'), NULLIF(gsdb.Serie, ''), LPAD(gst.Code, 2, '0'))
            WHEN gop.Id IS NOT NULL THEN gop.ReissueGRZ
            WHEN l.GrzNumber IS NOT NULL THEN CONCAT_WS(' ', LPAD(l.GrzNumber, 4, '0'), NULLIF(l.GrzSerie, ''), LPAD(l.GrzCode, 2, '0'))
       END AS GrzSerieNumber,
       COALESCE(CASE WHEN gsd.Id IS NOT NULL THEN CONCAT_WS(' ', LPAD(gsd.Number, 4, '0'), NULLIF(gsdb.Serie, ''), LPAD(gst.Code, 2, '0'))
                     WHEN gop.Id IS NOT NULL THEN gop.ReissueGRZ
                     WHEN l.GrzNumber IS NOT NULL THEN CONCAT_WS(' ', LPAD(l.GrzNumber, 4, '0'), NULLIF(l.GrzSerie, ''), LPAD(l.GrzCode, 2, '0'))
                END, 'ОТСУТСТВУЕТ') AS GrzSerieNumberText,
       gopo.OperationDate AS GrzIssueDate,
       CASE WHEN gsd.Id IS NOT NULL THEN gst.SubtypeType WHEN gop.Id IS NOT NULL THEN gop.SubtypeTypeGRZ ELSE l.SubtypeTypeGRZ END AS SubtypeType,
       CASE WHEN psd.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(psdb.Serie, ''), LPAD(psd.Number, 6, '0'))
            WHEN l.PsmNumber IS NOT NULL THEN CONCAT_WS(' ', NULLIF(l.PsmSerie, ''), LPAD(l.PsmNumber, 6, '0'))
       END AS IssuedPsm,
       CASE WHEN psd.Id IS NOT NULL
            THEN CONCAT_WS(', ', CONCAT_WS(' ', NULLIF(psdb.Serie, ''), LPAD(psd.Number, 6, '0')), NULLIF(pinsp.LongPrintName, ''),
                           DATE_FORMAT(popo.OperationDate, '%d.%m.%Y'))
            WHEN l.PsmNumber IS NOT NULL
            THEN CONCAT_WS(', ', CONCAT_WS(' ', NULLIF(l.PsmSerie, ''), LPAD(l.PsmNumber, 6, '0')), NULLIF(l.PsmIssue, ''),
                           DATE_FORMAT(l.PsmIssueDate, '%d.%m.%Y'))
       END AS IssuedPsmText,
       COALESCE(CASE WHEN psd.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(psdb.Serie, ''), LPAD(psd.Number, 6, '0'))
                     WHEN l.PsmNumber IS NOT NULL THEN CONCAT_WS(' ', NULLIF(l.PsmSerie, ''), LPAD(l.PsmNumber, 6, '0'))
                END,
                CASE WHEN c.DiscardPsmNumber IS NOT NULL OR NULLIF(c.DiscardPsmSerie, '') IS NOT NULL
                     THEN CONCAT_WS(' ', NULLIF(c.DiscardPsmSerie, ''), LPAD(c.DiscardPsmNumber, 6, '0')) END) AS CurrentPsm,
       CASE WHEN psd.Id IS NOT NULL THEN psdb.Serie WHEN l.PsmNumber IS NOT NULL THEN l.PsmSerie ELSE c.DiscardPsmSerie END AS CurrentPsmSerie,
       CASE WHEN psd.Id IS NOT NULL THEN psd.Number WHEN l.PsmNumber IS NOT NULL THEN l.PsmNumber ELSE c.DiscardPsmNumber END AS CurrentPsmNumber,
       CASE WHEN psd.Id IS NOT NULL THEN psdb.Serie WHEN l.PsmNumber IS NOT NULL THEN l.PsmSerie ELSE c.DiscardPsmSerie END AS PsmSerie,
       CASE WHEN psd.Id IS NOT NULL THEN psd.Number WHEN l.PsmNumber IS NOT NULL THEN l.PsmNumber ELSE c.DiscardPsmNumber END AS PsmNumber,
       COALESCE(CASE WHEN psd.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(psdb.Serie, ''), LPAD(psd.Number, 6, '0'))
                     WHEN l.PsmNumber IS NOT NULL THEN CONCAT_WS(' ', NULLIF(l.PsmSerie, ''), LPAD(l.PsmNumber, 6, '0'))
                END,
                CASE WHEN c.DiscardPsmNumber IS NOT NULL OR NULLIF(c.DiscardPsmSerie, '') IS NOT NULL
                     THEN CONCAT_WS(' ', NULLIF(c.DiscardPsmSerie, ''), LPAD(c.DiscardPsmNumber, 6, '0')) END) AS PSMSerieNumber,
       CASE WHEN psd.Id IS NOT NULL THEN popo.OperationDate WHEN l.PsmNumber IS NOT NULL THEN l.PsmIssueDate ELSE c.DiscardPsmIssueDate END AS PsmIssueDate,
       CASE WHEN c.DiscardPsmNumber IS NOT NULL OR NULLIF(c.DiscardPsmSerie, '') IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(c.DiscardPsmSerie, ''), LPAD(c.DiscardPsmNumber, 6, '0')) END AS DiscardPsm,
       c.DiscardPsmSerie,
       c.DiscardPsmNumber,
       c.DiscardPsmIssued,
       c.DiscardPsmIssueDate,
       CASE WHEN ssd.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(ssdb.Serie, ''), LPAD(ssd.Number, 6, '0'))
            WHEN l.SvrNumber IS NOT NULL THEN CONCAT_WS(' ', NULLIF(l.SvrSerie, ''), LPAD(l.SvrNumber, 6, '0'))
       END AS IssuedSvr,
       COALESCE(CASE WHEN ssd.Id IS NOT NULL THEN CONCAT_WS(' ', NULLIF(ssdb.Serie, ''), LPAD(ssd.Number, 6, '0'))
                     WHEN l.SvrNumber IS NOT NULL THEN CONCAT_WS(' ', NULLIF(l.SvrSerie, ''), LPAD(l.SvrNumber, 6, '0'))
                END,
                CASE WHEN c.DiscardSvrNumber IS NOT NULL OR NULLIF(c.DiscardSvrSerie, '') IS NOT NULL
                     THEN CONCAT_WS(' ', NULLIF(c.DiscardSvrSerie, ''), LPAD(c.DiscardSvrNumber, 6, '0')) END) AS CurrentSvr,
       CASE WHEN ssd.Id IS NOT NULL THEN ssdb.Serie ELSE l.SvrSerie END AS SvrSerie,
       CASE WHEN ssd.Id IS NOT NULL THEN ssd.Number ELSE l.SvrNumber END AS SvrNumber,
       CASE WHEN ssd.Id IS NOT NULL THEN sinsp.LongPrintName ELSE l.SvrIssue END AS SvrIssue,
       CASE WHEN ssd.Id IS NOT NULL THEN sopo.OperationDate ELSE l.SvrIssueDate END AS SvrIssueDate,
       CASE WHEN c.DiscardSvrNumber IS NOT NULL OR NULLIF(c.DiscardSvrSerie, '') IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(c.DiscardSvrSerie, ''), LPAD(c.DiscardSvrNumber, 6, '0')) END AS DiscardSvr,
       CASE WHEN c.DiscardSvrNumber IS NOT NULL OR NULLIF(c.DiscardSvrSerie, '') IS NOT NULL
            THEN CONCAT_WS(', ', CONCAT_WS(' ', NULLIF(c.DiscardSvrSerie, ''), LPAD(c.DiscardSvrNumber, 6, '0')),
                           NULLIF(c.DiscardSvrIssued, ''), DATE_FORMAT(c.DiscardSvrIssueDate, '%d.%m.%Y')) END AS DiscardSvrText,
       c.DiscardSvrSerie,
       c.DiscardSvrNumber,
       c.DiscardSvrIssued,
       c.DiscardSvrIssueDate,
       l.SpecialNotes,
       l.SvrNotes,
       lo.Note,
       NULLIF(CONCAT_WS('; ', NULLIF(lo.Note, ''), NULLIF(l.SpecialNotes, '')), '') AS NoteText,
       COALESCE((SELECT NULLIF(CONCAT_WS(' ', NULLIF(od.OwnershipDocumentTypeName, ''), NULLIF(od.Number, ''),
                                          CONCAT('от ', DATE_FORMAT(od.IssueDate, '%d.%m.%Y'))), '')
                 FROM OwnershipDocument od
                 WHERE od.Car_Id = c.Id
                 ORDER BY od.IsMain DESC, od.Id
                 LIMIT 1),
                CASE WHEN ls.Id IS NOT NULL THEN CONCAT('Договор лизинга № ', COALESCE(ls.ContractNumber, '')) END) AS OwnershipDocument,
       (SELECT GROUP_CONCAT(NULLIF(CONCAT_WS(' ', NULLIF(ad.AggregateDocumentTypeName, ''), NULLIF(ad.Number, ''),
                                             CONCAT('от ', DATE_FORMAT(ad.IssueDate, '%d.%m.%Y'))), '')
                            ORDER BY ad.Id SEPARATOR '; ')
        FROM AggregateDocument ad
        JOIN CarOperation ado ON ado.Id = ad.CarOperation_Id
        WHERE ado.Car_Id = r.Car_Id AND ado.Id BETWEEN r.Id AND l.Id) AS AggregateDocument,
       c.Number,
       lo.OperationDate,
       ro.OperationDate AS RegistrationDate,
       l.RegistrationEndDate,
       CASE WHEN l.Id <> r.Id THEN lo.OperationDate END AS ChangeDate,
       CASE WHEN l.Id <> r.Id THEN l.ChangeReason END AS ChangeReason,
       dop.OperationDate AS DeregistrationDate,
       c.IsReregistration,
       d.Id IS NOT NULL AS IsArchive,
       d.Id IS NULL AS IsActiveCarOperation,
       insp.LongPrintName AS Inspectorate,
       CAST(insp.Code AS CHAR) AS InspectorateCode,
       CASE WHEN NULLIF(TRIM(ins.Surname), '') IS NULL THEN ins.FullName
            ELSE TRIM(CONCAT(TRIM(ins.Surname), ' ',
                             COALESCE(CONCAT(LEFT(NULLIF(TRIM(ins.Firstname), ''), 1), '.'), ''),
                             COALESCE(CONCAT(LEFT(NULLIF(TRIM(ins.Middlename), ''), 1), '.'), ''))) END AS InspectorName,
       EXISTS (SELECT 1
               FROM CarConstraint cc
               LEFT JOIN CarConstraintCarConstraintType cct ON cct.CarConstraint_Id = cc.Id
               WHERE cc.Car_Id = c.Id AND (cct.IsRemoved = 0 OR cct.Id IS NULL AND cc.CarConstraintType_Id IS NOT NULL
                                           AND NOT EXISTS (SELECT 1 FROM CarConstraintRemoval ccr WHERE ccr.CarConstraint_Id = cc.Id))) AS IsInConstraint,
       (SELECT ct.Name
        FROM CarConstraint cc
        LEFT JOIN CarConstraintCarConstraintType cct ON cct.CarConstraint_Id = cc.Id
        JOIN CarConstraintType ct ON ct.Id = COALESCE(cct.CarConstraintType_Id, cc.CarConstraintType_Id)
        WHERE cc.Car_Id = c.Id AND (cct.IsRemoved = 0 OR cct.Id IS NULL
                                    AND NOT EXISTS (SELECT 1 FROM CarConstraintRemoval ccr WHERE ccr.CarConstraint_Id = cc.Id))
        ORDER BY cc.ConstraintDate DESC, cct.Id DESC
        LIMIT 1) AS ConstraintTypeName,
       (SELECT cc.ConstraintReason
        FROM CarConstraint cc
        LEFT JOIN CarConstraintCarConstraintType cct ON cct.CarConstraint_Id = cc.Id
        WHERE cc.Car_Id = c.Id AND (cct.IsRemoved = 0 OR cct.Id IS NULL AND cc.CarConstraintType_Id IS NOT NULL
                                    AND NOT EXISTS (SELECT 1 FROM CarConstraintRemoval ccr WHERE ccr.CarConstraint_Id = cc.Id))
        ORDER BY cc.ConstraintDate DESC, cct.Id DESC
        LIMIT 1) AS ConstraintReason,
       ls.Id IS NOT NULL AND NOT EXISTS (SELECT 1 FROM LeasingRemoval lr WHERE lr.Leasing_Id = ls.Id) AS IsInLeasing,
       ls.ContractNumber AS LeasingContractNumber,
       ls.StartDate AS LeasingStartDate,
       ls.EndDate AS LeasingEndDate,
       EXISTS (SELECT 1
               FROM MortgagedCar mc
               JOIN CarOperation mco ON mco.Id = mc.CarOperation_Id
               WHERE mco.Car_Id = c.Id AND mc.MortgageRemovalDate IS NULL
                 AND NOT EXISTS (SELECT 1 FROM MortgageRemoval mr WHERE mr.MortgageOperation_Id = mc.MortgageOperation_Id)) AS IsInMortgage,
       (SELECT MAX(mc.MortgageRemovalDate)
        FROM MortgagedCar mc
        JOIN CarOperation mco ON mco.Id = mc.CarOperation_Id
        WHERE mco.Car_Id = c.Id) AS MortgageCarRemovalDate,
       EXISTS (SELECT 1
               FROM Stealing st
               WHERE st.DateReturn IS NULL
                 AND ((NULLIF(TRIM(c.VIN), '') IS NOT NULL AND st.VIN = c.VIN)
                      OR (NULLIF(TRIM(l.WorkNumber), '') IS NOT NULL AND st.WorkNumber = l.WorkNumber))) AS IsInStealing,
       c.IsGetByGRZ,
       c.GetByGRZReason,
       chk.Id AS CheckupId,
       chko.OperationDate AS CheckupDate,
       chk.NextCheckupDate,
       chk.NumberOfAct AS CheckupNumberOfAct,
       (SELECT CONCAT_WS(' ', NULLIF(csdb.Serie, ''), LPAD(csd.Number, 6, '0'))
        FROM OperationSpecialDocument cosd
        JOIN SpecialDocument csd ON csd.Id = cosd.SpecialDocument_Id
        LEFT JOIN SpecialDocumentBlock csdb ON csdb.Id = csd.SpecialDocumentBlock_Id
        WHERE cosd.Operation_Id = chk.Id AND cosd.SpecialDocumentType_Id = 1
        ORDER BY cosd.Id DESC
        LIMIT 1) AS CheckupSerieNumber,
       chk.CheckupResult_Id AS CheckupResultId,
       cr.Name AS CheckupResult,
       chk.Id IS NULL OR chk.NextCheckupDate IS NULL OR chk.NextCheckupDate < CURDATE() AS HasNoCheckup,
       c.IsNotCheckUp,
       CASE WHEN os.Id IS NOT NULL
            THEN COALESCE(NULLIF(CONCAT_WS(' ', NULLIF(os.Serie, ''), NULLIF(os.Number, '')), ''), os.NotStandardNumber) END AS Osago,
       os.Serie AS OsagoSerie,
       os.Number AS OsagoNumber,
       ic.Name AS InsuranceCompanyName,
       l.UtilizationTax,
       l.UtilizationTaxNumber,
       l.UtilizationTaxType,
       CASE WHEN l.UtilizationTax = 1
            THEN NULLIF(CONCAT_WS(' ', NULLIF(l.UtilizationTaxType, ''), NULLIF(l.UtilizationTaxNumber, '')), '') END AS UtilizationTaxText,
       os.StartDate AS OsagoStartDate,
       os.EndDate AS OsagoEndDate,
       d.Id IS NULL AS IsActive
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
LEFT JOIN OperationType lot ON lot.Id = lo.OperationType_Id
LEFT JOIN CarOperation gop ON gop.Id = (SELECT MAX(x.Id)
                                        FROM CarOperation x
                                        WHERE x.Car_Id = r.Car_Id AND x.Id BETWEEN r.Id AND l.Id
                                          AND (NULLIF(x.ReissueGRZ, '') IS NOT NULL
                                               OR EXISTS (SELECT 1 FROM OperationSpecialDocument xo
                                                          WHERE xo.Operation_Id = x.Id AND xo.SpecialDocumentType_Id = 4)))
LEFT JOIN Operation gopo ON gopo.Id = gop.Id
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
LEFT JOIN Operation popo ON popo.Id = posd.Operation_Id
LEFT JOIN Inspectorate pinsp ON pinsp.Id = popo.Inspectorate_Id
LEFT JOIN OperationSpecialDocument sosd ON sosd.Id = (SELECT MAX(xo.Id)
                                                      FROM OperationSpecialDocument xo
                                                      JOIN CarOperation x ON x.Id = xo.Operation_Id
                                                      WHERE x.Car_Id = r.Car_Id AND x.Id BETWEEN r.Id AND l.Id
                                                        AND xo.SpecialDocumentType_Id = 11)
LEFT JOIN SpecialDocument ssd ON ssd.Id = sosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock ssdb ON ssdb.Id = ssd.SpecialDocumentBlock_Id
LEFT JOIN Operation sopo ON sopo.Id = sosd.Operation_Id
LEFT JOIN Inspectorate sinsp ON sinsp.Id = sopo.Inspectorate_Id
LEFT JOIN Mark m ON m.Id = c.Mark_Id
LEFT JOIN CarName cn ON cn.Id = m.CarName_Id
LEFT JOIN MarkGroup mg ON mg.Id = cn.MarkGroup_Id
LEFT JOIN Category cat ON cat.Id = l.Category_Id
LEFT JOIN EngineType et ON et.Id = l.EngineType_Id
LEFT JOIN MarkOriginFactoryCertificate mofc ON mofc.Id = c.MarkOriginFactoryCertificate_Id
LEFT JOIN Certificate cert ON cert.Id = mofc.Certificate_Id
LEFT JOIN MarkOriginFactory mof ON mof.Id = COALESCE(c.MarkOriginFactory_Id, mofc.MarkOriginFactory_Id,
                                                     (SELECT dm.Id FROM MarkOriginFactory dm
                                                      WHERE dm.Mark_Id = c.Mark_Id
                                                      ORDER BY dm.IsDefault DESC, dm.Id
                                                      LIMIT 1))
LEFT JOIN OriginFactory orf ON orf.Id = mof.OriginFactory_Id
LEFT JOIN Person p ON p.Id = ro.Person_Id
LEFT JOIN PhysicalPerson pp ON pp.Id = p.Id
LEFT JOIN JuridicalPerson jp ON jp.Id = p.Id
LEFT JOIN PersonGroup pg ON pg.Id = CASE WHEN jp.Id IS NOT NULL THEN 2 ELSE 1 END
LEFT JOIN Address a ON a.Id = p.Address_Id
LEFT JOIN Region ar ON ar.Id = a.Region_Id
LEFT JOIN Inspectorate insp ON insp.Id = ro.Inspectorate_Id
LEFT JOIN Inspector ins ON ins.Id = ro.Inspector_Id
LEFT JOIN CarDeregistrationOperation d ON d.Id = (SELECT dd.Id
                                                  FROM CarDeregistrationOperation dd
                                                  JOIN Operation ddo ON ddo.Id = dd.Id
                                                  WHERE dd.Car_Id = r.Car_Id AND ddo.OperationDate >= ro.OperationDate
                                                  ORDER BY ddo.OperationDate, dd.Id
                                                  LIMIT 1)
LEFT JOIN Operation dop ON dop.Id = d.Id
LEFT JOIN Osago os ON os.Id = (SELECT o2.Id FROM Osago o2 WHERE o2.Car_Id = c.Id ORDER BY o2.EndDate DESC, o2.Id DESC LIMIT 1)
LEFT JOIN InsuranceCompany ic ON ic.Id = os.InsuranceCompany_Id
LEFT JOIN Leasing ls ON ls.Id = c.Leasing_Id
LEFT JOIN CheckupRegisteredCarOperation chk ON chk.Id = (SELECT ch.Id
                                                         FROM CheckupRegisteredCarOperation ch
                                                         JOIN Operation cho ON cho.Id = ch.Id
                                                         JOIN CarOperation chc ON chc.Id = ch.CarOperation_Id
                                                         WHERE chc.Car_Id = c.Id
                                                         ORDER BY cho.OperationDate DESC, ch.Id DESC
                                                         LIMIT 1)
LEFT JOIN Operation chko ON chko.Id = chk.Id
LEFT JOIN CheckupResult cr ON cr.Id = chk.CheckupResult_Id
