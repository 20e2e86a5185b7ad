-- E-documents: the year's settings of e-invoices and e-waybills (EBelgeAyar: active, e-archive,
-- closed system, folders, the sender), their series and last numbers (EBelgeSeri, by key: EFATURA,
-- EARSIV, EFATURAIADE, EARSIVIADE or a depot's ID), the number and file each document got (EBelge),
-- the accounts' registrations (EBelgeCari), the unit codes (ED_StokBirim, filled from its template
-- when empty) and issuer kinds (ED_BelgeDuzenleyen), the countries (Ulke), the stock-account
-- definitions (StokCariTanim) and the miscellaneous account by its start (MuhtelifCari).
CREATE TABLE EBelgeAyar (
    Belge NVARCHAR(10) NOT NULL,
    Yil INT NOT NULL,
    Aktif BIT NOT NULL DEFAULT 1,
    EArsiv BIT NOT NULL DEFAULT 0,
    KapaliSistem BIT NOT NULL DEFAULT 0,
    Dizin NVARCHAR(250) NOT NULL DEFAULT '',
    DizinArsiv NVARCHAR(250) NOT NULL DEFAULT '',
    Unvan NVARCHAR(100) NOT NULL DEFAULT '',
    VergiNo NVARCHAR(11) NOT NULL DEFAULT '',
    VergiDaire NVARCHAR(50) NOT NULL DEFAULT '',
    Adres NVARCHAR(250) NOT NULL DEFAULT '',
    Sehir NVARCHAR(50) NOT NULL DEFAULT '',
    Ilce NVARCHAR(50) NOT NULL DEFAULT '',
    PRIMARY KEY (Belge, Yil)
)
GO
CREATE TABLE EBelgeSeri (
    Belge NVARCHAR(10) NOT NULL,
    Yil INT NOT NULL,
    Anahtar NVARCHAR(20) NOT NULL,
    Seri NVARCHAR(3) NOT NULL,
    SonNo BIGINT NOT NULL DEFAULT 0,
    PRIMARY KEY (Belge, Yil, Anahtar)
)
GO
CREATE TABLE EBelge (
    Belge NVARCHAR(10) NOT NULL,
    FAS_ID BIGINT NOT NULL,
    BelgeNo NVARCHAR(20) NOT NULL,
    Dosya NVARCHAR(260) NOT NULL,
    PRIMARY KEY (Belge, FAS_ID)
)
GO
CREATE TABLE EBelgeCari (
    Belge NVARCHAR(10) NOT NULL,
    CariKod NVARCHAR(30) NOT NULL,
    Tip INT NOT NULL DEFAULT 0,
    CariTip INT NOT NULL DEFAULT 0,
    TCKN NVARCHAR(11) NOT NULL DEFAULT '',
    VKN NVARCHAR(10) NOT NULL DEFAULT '',
    Unvan NVARCHAR(150) NOT NULL DEFAULT '',
    Etiket NVARCHAR(100) NOT NULL DEFAULT '',
    IBAN NVARCHAR(26) NOT NULL DEFAULT '',
    OdeyenVKN NVARCHAR(11) NOT NULL DEFAULT '',
    SonGuncelleme DATETIME NOT NULL,
    PRIMARY KEY (Belge, CariKod)
)
GO
CREATE TABLE ED_StokBirim (
    Degerler NVARCHAR(20) NOT NULL PRIMARY KEY,
    Kisaltma NVARCHAR(10) NOT NULL
)
GO
CREATE TABLE ED_BelgeDuzenleyen (
    Degerler NVARCHAR(20) NOT NULL PRIMARY KEY,
    Kisaltma NVARCHAR(10) NOT NULL
)
GO
INSERT INTO ED_BelgeDuzenleyen (Degerler, Kisaltma) VALUES ('OZEL', 'OZEL'), ('KAMU', 'KAMU'), ('SGK', 'SGK')
GO
CREATE TABLE Ulke (
    KOD NVARCHAR(3) NOT NULL PRIMARY KEY,
    SUBE NVARCHAR(50) NOT NULL
)
GO
INSERT INTO Ulke (KOD, SUBE) VALUES ('TR', 'Türkiye'), ('DE', 'Almanya'), ('AZ', 'Azerbaycan'), ('GB', 'Birleşik Krallık'), ('FR', 'Fransa'), ('NL', 'Hollanda'), ('IT', 'İtalya'), ('US', 'Amerika Birleşik Devletleri')
GO
CREATE TABLE StokCariTanim (
    CariID BIGINT NOT NULL,
    SatisMi INT NOT NULL,
    Tarih DATETIME NOT NULL,
    MalKodu NVARCHAR(30) NOT NULL DEFAULT '',
    Fiyat1 NVARCHAR(20) NOT NULL DEFAULT '',
    Fiyat2 NVARCHAR(20) NOT NULL DEFAULT '',
    Fiyat3 NVARCHAR(20) NOT NULL DEFAULT '',
    Fiyat4 NVARCHAR(20) NOT NULL DEFAULT '',
    Gurup1 INT NOT NULL DEFAULT 0,
    Gurup2 INT NOT NULL DEFAULT 0,
    Gurup3 INT NOT NULL DEFAULT 0,
    Gurup4 INT NOT NULL DEFAULT 0,
    Gurup5 INT NOT NULL DEFAULT 0,
    Gurup6 INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE MuhtelifCari (
    Baslangic DATETIME NOT NULL,
    CariKod NVARCHAR(30) NOT NULL
)
GO
