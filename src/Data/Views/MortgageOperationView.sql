CREATE VIEW MortgageOperationView AS
SELECT mc.Id,
       o.Id AS Operation_Id,
       o.Inspectorate_Id,
       o.Person_Id,
       o.OperationDate,
       o.Note,
       pv.Name,
       pv.Address,
       pv.IdentityDocument,
       m.DepositorEmpoweredName,
       dt.Name AS DepositorEmpoweredIdentityDocumentType,
       m.DepositorEmpoweredIdentityDocumentNumber,
       m.DepositorEmpoweredIdentityDocumentIssueDate,
       CASE WHEN dsd.Id IS NULL THEN NULL
            ELSE CONCAT(COALESCE(dsb.Serie, ''), ' ', COALESCE(LPAD(dsd.Number, 6, '0'), '')) END AS DepositorSerieNumber,
       dsb.Serie AS DepositorSerieCertificate,
       dsd.Number AS DepositorNumberCertificate,
       mco.Name AS MortgageeName,
       mco.Address AS MortgageeAddress,
       m.MortgageeEmpoweredName,
       mt.Name AS MortgageeEmpoweredIdentityDocumentType,
       m.MortgageeEmpoweredIdentityDocumentNumber,
       m.MortgageeEmpoweredIdentityDocumentIssueDate,
       CASE WHEN msd.Id IS NULL THEN NULL
            ELSE CONCAT(COALESCE(msb.Serie, ''), ' ', COALESCE(LPAD(msd.Number, 6, '0'), '')) END AS MortgageeSerieNumber,
       msb.Serie AS MortgreeSerieCertificate,
       msd.Number AS MortgreeNumberCertificate,
       m.MortgageContractNumber,
       m.MortgageReasonIssue,
       m.AgreementDate,
       m.AgreementEndDate,
       m.CarIsTransmitted,
       i.Name AS InspectorateName,
       ins.FullName AS InspectorName,
       cv.CarName,
       cv.Mark,
       cv.IssuedGrz,
       cv.GrzSerie AS IssueGrzSerie,
       cv.GrzNumber AS IssueGrzNumber,
       cv.GrzRegion AS IssueGrzCode,
       cv.IssuedSvr,
       cv.SvrSerie AS IssueSvrSerie,
       cv.SvrNumber AS IssueSvrNumber,
       cv.CurrentPsm,
       cv.PsmSerie AS PSMSerie,
       cv.PsmNumber AS PSMNumber,
       cv.WorkNumber,
       cv.EngineNumber,
       cv.TransmissionNumber,
       cv.MainAxleNumber
FROM MortgagedCar mc
JOIN MortgageOperation m ON m.Id = mc.MortgageOperation_Id
JOIN Operation o ON o.Id = m.Id
LEFT JOIN PersonView pv ON pv.Id = o.Person_Id
LEFT JOIN IdentityDocumentType dt ON dt.Id = m.DepositorEmpoweredIdentityDocumentType_Id
LEFT JOIN IdentityDocumentType mt ON mt.Id = m.MortgageeEmpoweredIdentityDocumentType_Id
LEFT JOIN MortgageCompany mco ON mco.Id = m.Mortgagee_Id
LEFT JOIN Inspectorate i ON i.Id = o.Inspectorate_Id
LEFT JOIN Inspector ins ON ins.Id = o.Inspector_Id
LEFT JOIN CarOperation co ON co.Id = mc.CarOperation_Id
LEFT JOIN CarView cv ON cv.Car_Id = co.Car_Id
LEFT JOIN OperationSpecialDocument dosd ON dosd.Id = (SELECT MIN(x.Id) FROM OperationSpecialDocument x
                                                      WHERE x.Operation_Id = o.Id AND x.OperationSpecialDocumentPurpose_Id = 1)
LEFT JOIN SpecialDocument dsd ON dsd.Id = dosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock dsb ON dsb.Id = dsd.SpecialDocumentBlock_Id
LEFT JOIN OperationSpecialDocument mosd ON mosd.Id = (SELECT MIN(x.Id) FROM OperationSpecialDocument x
                                                      WHERE x.Operation_Id = o.Id AND x.OperationSpecialDocumentPurpose_Id = 2)
LEFT JOIN SpecialDocument msd ON msd.Id = mosd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock msb ON msb.Id = msd.SpecialDocumentBlock_Id
