CREATE VIEW PersonPaymentView AS
SELECT pd.Id
FROM PaymentDocument pd
