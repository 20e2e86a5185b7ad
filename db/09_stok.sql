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
