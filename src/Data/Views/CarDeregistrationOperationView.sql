CREATE VIEW CarDeregistrationOperationView AS
SELECT d.Id,
       o.OperationDate
FROM CarDeregistrationOperation d
JOIN Operation o ON o.Id = d.Id
