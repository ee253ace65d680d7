CREATE VIEW CarTypeView AS
SELECT ct.Id,
       ct.Name
FROM CarType ct
