CREATE VIEW CarHistoryView AS
SELECT o.Id,
       o.OperationDate
FROM Operation o
JOIN CarOperation co ON co.Id = o.Id
UNION ALL
SELECT o.Id,
       o.OperationDate
FROM Operation o
JOIN CarDeregistrationOperation d ON d.Id = o.Id
