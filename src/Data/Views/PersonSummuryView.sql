CREATE VIEW PersonSummuryView AS
SELECT p.Id,
       (SELECT COUNT(*) FROM CarView cv WHERE cv.Person_Id = p.Id) AS Count,
       (SELECT COUNT(*) FROM CarView cv WHERE cv.Person_Id = p.Id AND cv.HasNoCheckup = 0) AS WithCheckup,
       (SELECT COUNT(*) FROM CarView cv WHERE cv.Person_Id = p.Id AND cv.IsGetByGRZ = 1) AS WithoutGRZ,
       (SELECT COUNT(*) FROM CarView cv WHERE cv.Person_Id = p.Id
                                          AND cv.CheckupDate >= MAKEDATE(YEAR(CURDATE()), 1)) AS CheckupShownCount,
       (SELECT COUNT(*) FROM TempRegistrationView t WHERE t.Person_Id = p.Id
                                                     AND (t.DeregistrationDate IS NULL OR t.DeregistrationDate > NOW())) AS TempRegistration,
       (SELECT COUNT(*) FROM TempRegistrationView t WHERE t.Person_Id = p.Id
                                                     AND (t.DeregistrationDate IS NULL OR t.DeregistrationDate > NOW())
                                                     AND t.NextCheckupDate > NOW()) AS WithCheckupTempRegistration
FROM Person p
