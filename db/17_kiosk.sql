-- The retail sale price of a stock card and its type, which the KIOSK screen's tiles show.
ALTER TABLE StokKarti ADD PsfSatisFiyat FLOAT NOT NULL DEFAULT 0
GO
ALTER TABLE StokKarti ADD FiyatTur NVARCHAR(10) NOT NULL DEFAULT ''
GO
