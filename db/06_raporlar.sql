-- What the report screen (frmRapor) reads: the reports of the main window's report menu, the
-- account regions, special codes, card references, and the account, stock, cheque/note, design
-- and expense movements.
CREATE TABLE RaporTanim (
    ID INT IDENTITY(1,1) PRIMARY KEY,
    RID NVARCHAR(20) NOT NULL,
    RaporMenu VARCHAR(2) NOT NULL,
    RaporKodu INT NOT NULL,
    RaporAdi NVARCHAR(100) NOT NULL
)
GO
INSERT INTO RaporTanim (RID, RaporMenu, RaporKodu, RaporAdi) VALUES
    ('CARI', 'RL', 1, 'Cari Listesi'),
    ('CARIBOLGE', 'RL', 2, 'Cari Bölge Listesi'),
    ('STOK', 'RL', 3, 'Stok Listesi'),
    ('CEKSENET', 'RE', 1, 'Çek Senet Listesi'),
    ('BIDESEN', 'RD', 1, 'Biten Desenler'),
    ('MASREF', 'RD', 2, 'Masraf Listesi')
GO
-- Regions in their order (Sira); CariKart.CariBolge holds a BolgeID.
CREATE TABLE CariBolge (
    BolgeID INT IDENTITY(1,1) PRIMARY KEY,
    BolgeAdi NVARCHAR(50) NOT NULL,
    Sira INT NOT NULL DEFAULT 0
)
GO
-- Special codes, ordered by OzelKodID: Tablo CK account cards (CariOzelKod1), CH account
-- movements, SK stock cards (StokOzelKod1), SH stock movements (HareketOzelKod).
CREATE TABLE OzelKod (
    OzelKodID INT IDENTITY(1,1) PRIMARY KEY,
    Tablo VARCHAR(2) NOT NULL,
    Kod NVARCHAR(50) NOT NULL
)
GO
CREATE TABLE ReferansTanim (
    Tablo VARCHAR(10) NOT NULL,
    TabloReferans NVARCHAR(30) NOT NULL,
    TabloReferansBilgi NVARCHAR(50) NOT NULL DEFAULT '',
    Sira INT NOT NULL DEFAULT 0,
    PRIMARY KEY (Tablo, TabloReferans)
)
GO
CREATE TABLE ReferansDeger (
    Tablo VARCHAR(10) NOT NULL,
    KartID BIGINT NOT NULL,
    TabloReferans NVARCHAR(30) NOT NULL,
    Deger BIGINT NOT NULL DEFAULT 0,
    PRIMARY KEY (Tablo, KartID, TabloReferans)
)
GO
CREATE TABLE CariHareket (
    HareketID BIGINT IDENTITY(1,1) PRIMARY KEY,
    FirmaNo INT NOT NULL DEFAULT 1,
    CariID BIGINT NOT NULL,
    Tarih DATETIME NOT NULL,
    VadeTarihi DATETIME NULL,
    IslemTip INT NOT NULL DEFAULT 1,
    Aciklama NVARCHAR(100) NOT NULL DEFAULT '',
    Borc FLOAT NOT NULL DEFAULT 0,
    Alacak FLOAT NOT NULL DEFAULT 0,
    HareketOzelKod NVARCHAR(50) NOT NULL DEFAULT '',
    -- As entered on the account movement screen: Tutar in ParaBirimi at rate Kur on side BA
    -- (B debit, A credit; Borc/Alacak hold Tutar * Kur), the counter-movement of a two-account
    -- operation (KarsiID), four codes and the receipt.
    BA CHAR(1) NOT NULL DEFAULT 'B',
    Tutar FLOAT NOT NULL DEFAULT 0,
    ParaBirimi NVARCHAR(10) NOT NULL DEFAULT 'TL',
    Kur FLOAT NOT NULL DEFAULT 1,
    KarsiID BIGINT NOT NULL DEFAULT 0,
    Kod1 NVARCHAR(50) NOT NULL DEFAULT '',
    Kod2 NVARCHAR(50) NOT NULL DEFAULT '',
    Kod3 NVARCHAR(50) NOT NULL DEFAULT '',
    Kod4 NVARCHAR(50) NOT NULL DEFAULT '',
    MakbuzSNo NVARCHAR(30) NOT NULL DEFAULT '',
    MakbuzTarih DATETIME NULL,
    AktarimDurumu INT NOT NULL DEFAULT 0,
    KaynakTur INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE StokHareket (
    HareketID BIGINT IDENTITY(1,1) PRIMARY KEY,
    FirmaNo INT NOT NULL DEFAULT 1,
    StokID BIGINT NOT NULL,
    DepoID BIGINT NOT NULL,
    Tarih DATETIME NOT NULL,
    IslemTip INT NOT NULL DEFAULT 1,
    Giris FLOAT NOT NULL DEFAULT 0,
    Cikis FLOAT NOT NULL DEFAULT 0,
    Tutar FLOAT NOT NULL DEFAULT 0,
    HareketOzelKod NVARCHAR(50) NOT NULL DEFAULT '',
    -- Stale (bayat) goods, and what a packing entry records with them.
    Bayat BIT NOT NULL DEFAULT 0,
    Birim NVARCHAR(20) NOT NULL DEFAULT '',
    PartiNo NVARCHAR(30) NOT NULL DEFAULT '',
    Aciklama NVARCHAR(100) NOT NULL DEFAULT ''
)
GO
CREATE TABLE CekSenet (
    CekSenetID BIGINT IDENTITY(1,1) PRIMARY KEY,
    FirmaNo INT NOT NULL DEFAULT 1,
    CariID BIGINT NOT NULL,
    CekSenetTip INT NOT NULL DEFAULT 1,
    Durum INT NOT NULL DEFAULT 1,
    SeriNo NVARCHAR(30) NOT NULL DEFAULT '',
    Tarih DATETIME NOT NULL,
    VadeTarihi DATETIME NOT NULL,
    Tutar FLOAT NOT NULL DEFAULT 0,
    HareketOzelKod NVARCHAR(50) NOT NULL DEFAULT ''
)
GO
-- Designs made for an account; Tarih is the day the design was finished.
CREATE TABLE Desen (
    DesenID BIGINT IDENTITY(1,1) PRIMARY KEY,
    FirmaNo INT NOT NULL DEFAULT 1,
    CariID BIGINT NOT NULL,
    DesenKodu NVARCHAR(30) NOT NULL,
    DesenAdi NVARCHAR(100) NOT NULL DEFAULT '',
    Tarih DATETIME NOT NULL,
    Miktar FLOAT NOT NULL DEFAULT 0,
    HareketOzelKod NVARCHAR(50) NOT NULL DEFAULT ''
)
GO
CREATE TABLE MasrafHareket (
    HareketID BIGINT IDENTITY(1,1) PRIMARY KEY,
    FirmaNo INT NOT NULL DEFAULT 1,
    MasrafKod NVARCHAR(20) NOT NULL,
    CariID BIGINT NOT NULL DEFAULT 0,
    Tarih DATETIME NOT NULL,
    Aciklama NVARCHAR(100) NOT NULL DEFAULT '',
    Tutar FLOAT NOT NULL DEFAULT 0,
    HareketOzelKod NVARCHAR(50) NOT NULL DEFAULT ''
)
GO
-- The stock lookups' schema: ID, KOD, isim, place code, quantity, then the ten special codes.
CREATE VIEW _NVStok AS SELECT StokID AS ID, StokKod AS KOD, StokIsim AS isim, StokYerTanimlayiciKodu AS yerkodu, 0 AS miktar,
    StokOzelKod1 AS ozelkod1, StokOzelKod2 AS ozelkod2, StokOzelKod3 AS ozelkod3, StokOzelKod4 AS ozelkod4, StokOzelKod5 AS ozelkod5,
    StokOzelKod6 AS ozelkod6, StokOzelKod7 AS ozelkod7, StokOzelKod8 AS ozelkod8, StokOzelKod9 AS ozelkod9, StokOzelKod10 AS ozelkod10
    FROM StokKarti
GO
