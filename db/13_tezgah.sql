-- Stock movements name the account they came from (a purchase's supplier; 0 for none), which the
-- stock list shows as the last purchase's supplier.
ALTER TABLE StokHareket ADD CariID BIGINT NOT NULL DEFAULT 0
GO
