CREATE VIEW SpecialDocumentAggregateView AS
SELECT osd.Id,
       CONCAT_WS(' ', NULLIF(sdb.Serie, ''), LPAD(sd.Number, 6, '0')) AS SerieNumber
FROM OperationSpecialDocument osd
JOIN SpecialDocument sd ON sd.Id = osd.SpecialDocument_Id
LEFT JOIN SpecialDocumentBlock sdb ON sdb.Id = sd.SpecialDocumentBlock_Id
WHERE osd.SpecialDocumentType_Id = 5
