-- CS reports: the CS records with their type, status, entry (day and direction: 1 Gelen, 2 Giden)
-- and the four quantities; the types and the statuses, a status marked paid (ÖDENEN) or not.
CREATE TABLE firin_cs_tip (
    cs_tip_id INT IDENTITY(1,1) PRIMARY KEY,
    cs_tip_ad NVARCHAR(50) NOT NULL DEFAULT ''
)
GO
CREATE TABLE firin_cs_durum (
    cs_durum_id INT IDENTITY(1,1) PRIMARY KEY,
    cs_durum_ad NVARCHAR(50) NOT NULL DEFAULT '',
    cs_durum_odendi BIT NOT NULL DEFAULT 0
)
GO
CREATE TABLE firin_cs (
    tip_id INT NULL,
    cs_durum INT NULL,
    cs_in_tarih SMALLDATETIME NOT NULL,
    cs_in_tip INT NOT NULL,
    cs_aksesuar_mik FLOAT NOT NULL DEFAULT 0,
    cs_nakis_mik FLOAT NOT NULL DEFAULT 0,
    cs_musamba_mik FLOAT NOT NULL DEFAULT 0,
    cs_jari_mik FLOAT NOT NULL DEFAULT 0
)
GO
-- A grid's layout kept per user and key (the grid's columns, as the grid writes them).
CREATE TABLE GorunumDuzeni (
    KullaniciKodu INT NOT NULL,
    Anahtar NVARCHAR(50) NOT NULL,
    Duzen NVARCHAR(MAX) NOT NULL
)
GO
