-- The daily price sheet (frmStokFiyatGunlukCari): the stocks' daily prices, the prices an account
-- has standing for a stock, the mobile price transfers, and the mobile data server's price table.
-- A stock is named by its code (StokKarti.StokKod), an account by its code (CariKart.CariKod).
-- A price of a stock from a day (Tarih) on, for one account (CariKod: its code followed by 'A') or
-- for every account (''), with the two prices before it; one a stock, account and day.
CREATE TABLE FiyatKart (
    Id INT IDENTITY(1,1) PRIMARY KEY,
    StokKod VARCHAR(20) NOT NULL,
    CariKod VARCHAR(20) NOT NULL DEFAULT '',
    Tarih DATETIME NOT NULL,
    Fiyat1 FLOAT NOT NULL DEFAULT 0,
    Eski1Fiyat FLOAT NOT NULL DEFAULT 0,
    Eski2Fiyat FLOAT NOT NULL DEFAULT 0,
    OlusturmaTarihi DATETIME NOT NULL,
    DegistirmeTarihi DATETIME NOT NULL
)
GO
-- What an account (CariKod; '' the counter) has standing for a stock: pieces in its pack (PluAdet),
-- a base price with the two before it, and a price per piece at the counter (Fiyat4), at the table
-- (Fiyat5), by package (Fiyat6) and by service (Fiyat7).
CREATE TABLE StokBankaTanim (
    Id INT IDENTITY(1,1) PRIMARY KEY,
    StokKod VARCHAR(20) NOT NULL,
    CariKod VARCHAR(15) NOT NULL DEFAULT '',
    PluAdet FLOAT NOT NULL DEFAULT 1,
    Fiyat1 FLOAT NOT NULL DEFAULT 0,
    Fiyat4 FLOAT NOT NULL DEFAULT 0,
    Fiyat5 FLOAT NOT NULL DEFAULT 0,
    Fiyat6 FLOAT NOT NULL DEFAULT 0,
    Fiyat7 FLOAT NOT NULL DEFAULT 0,
    Eski1Fiyat FLOAT NOT NULL DEFAULT 0,
    Eski2Fiyat FLOAT NOT NULL DEFAULT 0
)
GO
-- The stocks each mobile price transfer (VeriTransferKod) brought, one record (GrupKod) a stock;
-- Baglan is set once a record is tied to the program's data.
CREATE TABLE ServisEntegrasyon (
    GrupKod INT NOT NULL PRIMARY KEY,
    VeriTransferKod INT NOT NULL,
    TarihSaat DATETIME NOT NULL,
    StokKod VARCHAR(20) NOT NULL,
    Baglan BIT NOT NULL DEFAULT 0
)
GO
-- The mobile data server's prices (its database Operator2016): an account's price of a stock.
CREATE TABLE VeriMobil (
    StokKodu VARCHAR(20) NOT NULL,
    CariKodu VARCHAR(15) NOT NULL,
    Fiyat FLOAT NOT NULL DEFAULT 0
)
GO
