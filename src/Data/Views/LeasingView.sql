CREATE VIEW LeasingView AS
SELECT o.Id,
       o.Person_Id,
       o.Inspectorate_Id,
       o.OperationDate,
       l.ContractNumber,
       l.StartDate,
       l.EndDate,
       l.IsMortgagee,
       lc.Name AS LeasingCompanyName,
       lc.Address AS LeasingCompanyAddress,
       pv.Name AS PersonName,
       pv.Address AS PersonAddress,
       cv.CarName,
       cv.Mark,
       cv.IssuedGrz,
       cv.WorkNumberText,
       cv.EngineNumberText,
       cv.TransmissionNumberText,
       cv.MainAxleNumberText,
       cv.IssuedSvr,
       cv.CurrentPsm,
       lr.RemovalDate,
       lr.RemovalReason,
       o.Note
FROM CarOperation co
JOIN Operation o ON o.Id = co.Id
JOIN Car c ON c.Id = co.Car_Id
JOIN Leasing l ON l.Id = c.Leasing_Id
LEFT JOIN LeasingCompany lc ON lc.Id = l.LeasingCompany_Id
LEFT JOIN PersonView pv ON pv.Id = o.Person_Id
LEFT JOIN CarView cv ON cv.Id = (SELECT MAX(x.Id) FROM CarView x WHERE x.Car_Id = c.Id)
LEFT JOIN LeasingRemoval lr ON lr.Id = (SELECT MAX(x.Id) FROM LeasingRemoval x WHERE x.Leasing_Id = l.Id)
WHERE o.Id = COALESCE((SELECT MIN(o2.Id)
                        FROM CarOperation co2
                        JOIN Operation o2 ON o2.Id = co2.Id
                        WHERE co2.Car_Id = c.Id
                          AND o2.OperationDate >= l.StartDate),
                       (SELECT MAX(co3.Id) FROM CarOperation co3 WHERE co3.Car_Id = c.Id))
