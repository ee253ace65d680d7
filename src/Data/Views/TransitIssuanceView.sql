CREATE VIEW TransitIssuanceView AS
SELECT ti.Id,
       o.OperationDate,
       ti.EndDate,
       o.Inspectorate_Id,
       o.Person_Id,
       i.LongPrintName AS InspectorateName,
       CASE WHEN NULLIF(TRIM(ins.Surname), '') IS NULL THEN ins.FullName
            ELSE TRIM(CONCAT(TRIM(ins.Surname), ' ',
                             CASE WHEN NULLIF(TRIM(ins.Firstname), '') IS NULL THEN '' ELSE CONCAT(LEFT(TRIM(ins.Firstname), 1), '.') END,
                             CASE WHEN NULLIF(TRIM(ins.Middlename), '') IS NULL THEN '' ELSE CONCAT(LEFT(TRIM(ins.Middlename), 1), '.') END))
       END AS InspectorName,
       CASE WHEN ph.Id IS NOT NULL
            THEN CONCAT_WS(' ', NULLIF(ph.Surname, ''), NULLIF(ph.Firstname, ''), NULLIF(ph.Middlename, ''))
            ELSE p.Name END AS PersonName,
       NULLIF(CONCAT_WS(', ', NULLIF(a.ZipCode, ''), NULLIF(r.Name, ''), NULLIF(a.RegionDistrict, ''), NULLIF(a.City, ''),
                        NULLIF(a.CityDistrict, ''), NULLIF(a.Village, ''), NULLIF(a.Street, ''), NULLIF(a.HouseNumber, ''),
                        NULLIF(a.Building, ''), NULLIF(a.ApartmentNumber, '')), '') AS Address,
       ti.Name,
       m.Name AS Mark,
       f.Name AS OriginalFactory,
       ti.IssueYear,
       ti.Color,
       ti.WorkNumber,
       ti.EngineNumber,
       ti.TransmissionNumber,
       ti.MainAxleNumber,
       ti.PsmSerie,
       ti.PsmNumber,
       ti.PsmIssuedDate,
       ti.OwnershipDocument,
       ti.OwnershipDocumentSerie,
       ti.OwnershipDocumentNumber,
       ti.OwnershipDocumentIssueDate,
       ti.OwnershipDocumentIssued,
       ti.Destination,
       o.Note,
       sb.Serie AS SpecialDocumentSerie,
       sd.Number AS SpecialDocumentNumber,
       CASE WHEN sd.Id IS NULL THEN NULL ELSE CAST(i.RegionCode AS SIGNED) END AS SpecialDocumentCode
FROM TransitIssuance ti
JOIN Operation o ON o.Id = ti.Id
LEFT JOIN Inspectorate i ON i.Id = o.Inspectorate_Id
LEFT JOIN Inspector ins ON ins.Id = o.Inspector_Id
LEFT JOIN Person p ON p.Id = o.Person_Id
LEFT JOIN PhysicalPerson ph ON ph.Id = p.Id
LEFT JOIN Address a ON a.Id = p.Address_Id
LEFT JOIN Region r ON r.Id = a.Region_Id
LEFT JOIN MarkOriginFactory mof ON mof.Id = ti.MarkOriginFactory_Id
LEFT JOIN Mark m ON m.Id = mof.Mark_Id
LEFT JOIN OriginFactory f ON f.Id = mof.OriginFactory_Id
LEFT JOIN OperationSpecialDocument osd ON osd.Id = (SELECT MIN(x.Id) FROM OperationSpecialDocument x
                                                    WHERE x.Operation_Id = ti.Id AND x.SpecialDocumentType_Id = 8)
LEFT JOIN SpecialDocument sd ON sd.Id = osd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock sb ON sb.Id = sd.SpecialDocumentBlock_Id
