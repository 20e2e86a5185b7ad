-- Waybills and invoices (IrsaliyeFatura, one row a document keyed FAS_ID, its operation Tip and
-- serial FisSeri), their lines (EvrakKalem), the notes of a document (EvrakNot, ten lines by module,
-- type and document), the withholding-tax codes (Tevkifat), the print designs a document may take
-- (EvrakDizayn: type 2 waybills, 22 with sub-type 1 e-waybills; Isim is the design's code) and the
-- program's preferences kept per object (AppPref, e.g. a document's carrier and references).
CREATE TABLE IrsaliyeFatura (
    FAS_ID BIGINT IDENTITY(1,1) PRIMARY KEY,
    FAS_REF_ID BIGINT NOT NULL DEFAULT 0,
    Tip INT NOT NULL,
    FisSeri NVARCHAR(20) NOT NULL,
    KarsiSeriNo NVARCHAR(20) NOT NULL DEFAULT '',
    FaturaSeriNo NVARCHAR(20) NOT NULL DEFAULT '',
    CariID BIGINT NOT NULL DEFAULT 0,
    DepoID BIGINT NOT NULL DEFAULT 0,
    Tarih DATETIME NOT NULL,
    SevkNo INT NOT NULL DEFAULT 0,
    SevkSaat DATETIME NULL,
    Aciklama NVARCHAR(100) NOT NULL DEFAULT '',
    Dizayn NVARCHAR(30) NOT NULL DEFAULT '',
    TevkifatKod NVARCHAR(10) NOT NULL DEFAULT '',
    ReferansKutu1 NVARCHAR(30) NOT NULL DEFAULT '',
    ReferansKutu2 NVARCHAR(30) NOT NULL DEFAULT '',
    FaturaGTIP NVARCHAR(20) NOT NULL DEFAULT '',
    NoNoMinF FLOAT NOT NULL DEFAULT 0,
    NoNoMaxF FLOAT NOT NULL DEFAULT 0,
    TasiyiciPlaka NVARCHAR(20) NOT NULL DEFAULT '',
    TasiyiciTC NVARCHAR(11) NOT NULL DEFAULT '',
    TasiyiciIsim NVARCHAR(50) NOT NULL DEFAULT '',
    TasiyiciSoyad NVARCHAR(50) NOT NULL DEFAULT '',
    TasiyiciVKN NVARCHAR(10) NOT NULL DEFAULT '',
    TasiyiciUnvan NVARCHAR(100) NOT NULL DEFAULT ''
)
GO
CREATE TABLE EvrakKalem (
    Recid BIGINT IDENTITY(1,1) PRIMARY KEY,
    EvrakID BIGINT NOT NULL,
    StokKod NVARCHAR(20) NOT NULL DEFAULT '',
    Aciklama NVARCHAR(100) NOT NULL DEFAULT '',
    Miktar1 FLOAT NOT NULL DEFAULT 0,
    Birim1 NVARCHAR(10) NOT NULL DEFAULT '',
    Miktar2 FLOAT NOT NULL DEFAULT 0,
    Birim2 NVARCHAR(10) NOT NULL DEFAULT '',
    Fiyat FLOAT NOT NULL DEFAULT 0,
    Tutar FLOAT NOT NULL DEFAULT 0,
    Gurup NVARCHAR(20) NOT NULL DEFAULT ''
)
GO
CREATE TABLE EvrakNot (
    Modul NVARCHAR(30) NOT NULL,
    NesneTip NVARCHAR(30) NOT NULL,
    EvrakID BIGINT NOT NULL,
    SiraNo INT NOT NULL,
    Notu NVARCHAR(200) NOT NULL DEFAULT ''
)
GO
CREATE TABLE Tevkifat (
    Kod NVARCHAR(10) NOT NULL PRIMARY KEY,
    Isim NVARCHAR(100) NOT NULL,
    Pay INT NOT NULL,
    Payda INT NOT NULL,
    Aciklama NVARCHAR(300) NOT NULL DEFAULT ''
)
GO
INSERT INTO Tevkifat (Kod, Isim, Pay, Payda, Aciklama) VALUES
    ('601', N'Yapım işleri ile bu işlerle birlikte ifa edilen mühendislik-mimarlık ve etüt-proje hizmetleri', 4, 10, N'Kamu kurum ve kuruluşlarına karşı ifa edilen yapım işleri'),
    ('603', N'Makine, teçhizat, demirbaş ve taşıtlara ait tadil, bakım ve onarım hizmetleri', 7, 10, N'Belirlenmiş alıcılara yapılan tadil, bakım ve onarım hizmetleri'),
    ('604', N'Yemek servis hizmeti', 5, 10, N'Belirlenmiş alıcılara verilen yemek servis hizmetleri'),
    ('606', N'İşgücü temin hizmetleri', 9, 10, N'Alt işveren aracılığıyla temin edilen işgücü'),
    ('624', N'Yük taşımacılığı hizmeti', 2, 10, N'Karayoluyla yapılan yük taşımacılığı')
GO
CREATE TABLE EvrakDizayn (
    ID BIGINT IDENTITY(1,1) PRIMARY KEY,
    Isim NVARCHAR(30) NOT NULL,
    EvrakTip INT NOT NULL,
    EvrakAlt INT NOT NULL DEFAULT 0
)
GO
INSERT INTO EvrakDizayn (Isim, EvrakTip, EvrakAlt) VALUES ('IRSALIYE', 2, 0), ('EIRSALIYE', 22, 1)
GO
CREATE TABLE AppPref (
    Anahtar NVARCHAR(50) NOT NULL,
    NesneID BIGINT NOT NULL,
    Kisim NVARCHAR(100) NOT NULL,
    Deger NVARCHAR(200) NOT NULL DEFAULT ''
)
GO
