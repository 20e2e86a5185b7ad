-- The units of a stock card after its main one (Sira 2, 3, ...): Carpan of the main unit make
-- Bolen of this one; Degisken marks a unit whose ratio may change, Siparis the unit orders are
-- taken in.
CREATE TABLE StokBirim (
    StokID BIGINT NOT NULL,
    Sira INT NOT NULL,
    Birim NVARCHAR(20) NOT NULL,
    Carpan FLOAT NOT NULL DEFAULT 1,
    Bolen FLOAT NOT NULL DEFAULT 1,
    Degisken BIT NOT NULL DEFAULT 0,
    Siparis BIT NOT NULL DEFAULT 0,
    PRIMARY KEY (StokID, Sira)
)
GO
-- Stock criteria (size, weight ...) in their groups, with the range and count they allow.
CREATE TABLE StokKriterGurup (
    KOD NVARCHAR(20) NOT NULL PRIMARY KEY,
    ISIM NVARCHAR(50) NOT NULL DEFAULT ''
)
GO
CREATE TABLE StokKriter (
    KriterKodu NVARCHAR(20) NOT NULL PRIMARY KEY,
    KriterIsim NVARCHAR(50) NOT NULL DEFAULT '',
    KriterGurupKodu NVARCHAR(20) NOT NULL,
    Min FLOAT NOT NULL DEFAULT 0,
    Max FLOAT NOT NULL DEFAULT 0,
    Adet INT NOT NULL DEFAULT 0
)
GO
-- Stock groups. SIRANO is a group's key, which the cards (StokKarti.StokGurup) and the recipes
-- (RECETE.GRUP) hold; a top group has TIP 'DON' and no MASTER, a sub-group TIP 'DAL' and its
-- group's key as MASTER. NO is the order number the definitions screen shows.
CREATE TABLE STOKGURUP (
    ID INT IDENTITY(1,1) PRIMARY KEY,
    SIRANO NVARCHAR(20) NOT NULL,
    KOD NVARCHAR(30) NOT NULL DEFAULT '',
    ISIM NVARCHAR(50) NOT NULL DEFAULT '',
    POSISIM NVARCHAR(50) NOT NULL DEFAULT '',
    TIP NVARCHAR(10) NOT NULL DEFAULT '',
    MASTER NVARCHAR(20) NOT NULL DEFAULT '',
    NO INT NOT NULL DEFAULT 0,
    AKTIF BIT NOT NULL DEFAULT 1
)
GO
-- Recipes: the code and name, the group a recipe is filed under, the stock card it makes (STOKID)
-- and how many of that card one batch makes (URETIM); its lines are in RECETEDETAY.
CREATE TABLE RECETE (
    SIRANO INT IDENTITY(1,1) PRIMARY KEY,
    KOD NVARCHAR(20) NOT NULL DEFAULT '',
    ISIM NVARCHAR(50) NOT NULL DEFAULT '',
    GRUP NVARCHAR(20) NOT NULL DEFAULT '',
    STOKID BIGINT NOT NULL DEFAULT 0,
    URETIM FLOAT NOT NULL DEFAULT 1,
    AKTIF BIT NOT NULL DEFAULT 1
)
GO
-- The barcodes of a stock card: the unit a barcode sells, how many of it and at what share of the
-- price, and the format of a scale barcode. No two cards hold the same barcode.
CREATE TABLE StokBarkod (
    StokID BIGINT NOT NULL,
    Barkod NVARCHAR(30) NOT NULL,
    Birim NVARCHAR(20) NOT NULL DEFAULT '',
    MiktarCarpan FLOAT NOT NULL DEFAULT 1,
    FiyatCarpan FLOAT NOT NULL DEFAULT 1,
    BarkodFormat NVARCHAR(30) NOT NULL DEFAULT ''
)
GO
-- The price criteria of a stock card: per criterion of a criteria group, a share and an amount
-- added to the price, and the recipe the criterion makes the stock with.
CREATE TABLE StokKriterFiyat (
    StokID BIGINT NOT NULL,
    KriterGurupKodu NVARCHAR(20) NOT NULL,
    KriterKodu NVARCHAR(20) NOT NULL,
    FiyatYuzde FLOAT NOT NULL DEFAULT 0,
    FiyatTutar FLOAT NOT NULL DEFAULT 0,
    ReceteID INT NULL
)
GO
-- The code, name and group an account knows a stock card by, and the group the card's lines go
-- under on the account's invoices.
CREATE TABLE CariStokKod (
    StokID BIGINT NOT NULL,
    CariID BIGINT NOT NULL,
    StokKod NVARCHAR(30) NOT NULL DEFAULT '',
    StokIsim NVARCHAR(100) NOT NULL DEFAULT '',
    StokGurupKod NVARCHAR(30) NOT NULL DEFAULT '',
    StokGurupIsim NVARCHAR(50) NOT NULL DEFAULT ''
)
GO
CREATE TABLE CariFaturaGurup (
    StokID BIGINT NOT NULL,
    CariID BIGINT NOT NULL,
    FaturaGurup NVARCHAR(50) NOT NULL DEFAULT ''
)
GO
-- What a package stock holds: the stocks in it, how many of each and whether stale ones.
CREATE TABLE StokPaketIcerik (
    StokID BIGINT NOT NULL,
    IcerikStokID BIGINT NOT NULL,
    Miktar FLOAT NOT NULL DEFAULT 1,
    Bayat BIT NOT NULL DEFAULT 0
)
GO
-- Files kept for a card (Tablo STOK, CARI); the copy lies in the program's Arsiv folder as
-- "<ArsivID>_<DosyaIsmi>".
CREATE TABLE Arsiv (
    ArsivID BIGINT IDENTITY(1,1) PRIMARY KEY,
    Tablo VARCHAR(10) NOT NULL,
    KartID BIGINT NOT NULL,
    VeriTipi NVARCHAR(20) NOT NULL DEFAULT '',
    KayitZamani DATETIME NOT NULL,
    DosyaIsmi NVARCHAR(250) NOT NULL,
    Aciklama NVARCHAR(250) NOT NULL DEFAULT ''
)
GO
-- What was done to the stock cards (Islem: Ekle, Degistir, Sil), by whom and when.
CREATE TABLE StokLog (
    LogID BIGINT IDENTITY(1,1) PRIMARY KEY,
    StokID BIGINT NOT NULL,
    StokKod VARCHAR(20) NOT NULL,
    StokIsim VARCHAR(50) NOT NULL DEFAULT '',
    Islem NVARCHAR(10) NOT NULL,
    Kullanici NVARCHAR(50) NOT NULL DEFAULT '',
    Zaman DATETIME NOT NULL
)
GO
