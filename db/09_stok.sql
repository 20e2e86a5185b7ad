-- The units of a stock card after its main one (Sira 2, 3, ...): Carpan of the main unit make
-- Bolen of this one; Degisken marks a unit whose ratio may change.
CREATE TABLE StokBirim (
    StokID BIGINT NOT NULL,
    Sira INT NOT NULL,
    Birim NVARCHAR(20) NOT NULL,
    Carpan FLOAT NOT NULL DEFAULT 1,
    Bolen FLOAT NOT NULL DEFAULT 1,
    Degisken BIT NOT NULL DEFAULT 0,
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
-- Recipes, as far as the group rules read them: the group a recipe is filed under.
CREATE TABLE RECETE (
    SIRANO INT IDENTITY(1,1) PRIMARY KEY,
    GRUP NVARCHAR(20) NOT NULL DEFAULT '',
    AKTIF BIT NOT NULL DEFAULT 1
)
GO
