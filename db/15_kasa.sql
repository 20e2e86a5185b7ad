-- Cash book, cash/bank income entry, the cash & bank listing and the cash count.
-- Tills and bank accounts are account cards of type 4 (Kasa) and 5 (Banka); their movements are
-- CariHareket rows (B money in, A money out). An expense entered in the cash book names its
-- expense, cost centre and the days it covers.
ALTER TABLE CariHareket ADD MasrafKod NVARCHAR(20) NOT NULL DEFAULT ''
GO
ALTER TABLE CariHareket ADD MasrafMerkeziKod NVARCHAR(20) NOT NULL DEFAULT ''
GO
ALTER TABLE CariHareket ADD MasrafGun INT NOT NULL DEFAULT 0
GO
-- The cash book's operations carry their side (B or A); the account movement screen keeps to its own (ISLTUR T).
ALTER TABLE CariIslemTip ADD BA CHAR(1) NOT NULL DEFAULT ''
GO
INSERT INTO CariIslemTip (KOD, ISIM, ISLTUR, BA) VALUES
    (8, 'Kasa Gelir', 'K', 'B'), (9, 'Kasa Masraf', 'K', 'A'), (10, 'Virman Borç', 'K', 'B'), (11, 'Virman Alacak', 'K', 'A')
GO
CREATE TABLE CariTip (
    CariTip INT NOT NULL PRIMARY KEY,
    CariTipAdi NVARCHAR(50) NOT NULL
)
GO
INSERT INTO CariTip (CariTip, CariTipAdi) VALUES (1, 'Ticari'), (2, 'Araç'), (3, 'Personel'), (4, 'Kasa'), (5, 'Banka')
GO
-- The account operations by their code as text, as the cash & bank listing filters them.
CREATE VIEW IslemTip AS SELECT CAST(KOD AS NVARCHAR(10)) AS IslemTip, ISIM AS IslemTipAdi FROM CariIslemTip
GO
CREATE TABLE OdemeTip (
    OdemeTip NVARCHAR(10) NOT NULL PRIMARY KEY,
    OdemeTipAdi NVARCHAR(50) NOT NULL
)
GO
INSERT INTO OdemeTip (OdemeTip, OdemeTipAdi) VALUES ('N', 'Nakit'), ('K', 'Kredi Kartı'), ('H', 'Havale / EFT')
GO
CREATE TABLE CekSenetTip (
    CekSenetTip NVARCHAR(10) NOT NULL PRIMARY KEY,
    CekSenetTipAdi NVARCHAR(50) NOT NULL
)
GO
INSERT INTO CekSenetTip (CekSenetTip, CekSenetTipAdi) VALUES ('C', 'Çek'), ('S', 'Senet')
GO
CREATE TABLE CekSenetIslemTip (
    IslemTip NVARCHAR(10) NOT NULL PRIMARY KEY,
    IslemTipAdi NVARCHAR(50) NOT NULL
)
GO
INSERT INTO CekSenetIslemTip (IslemTip, IslemTipAdi) VALUES ('G', 'Giriş'), ('T', 'Tahsil'), ('C', 'Ciro')
GO
CREATE TABLE PersonelIslemTip (
    IslemTip NVARCHAR(10) NOT NULL PRIMARY KEY,
    IslemTipAdi NVARCHAR(50) NOT NULL
)
GO
INSERT INTO PersonelIslemTip (IslemTip, IslemTipAdi) VALUES ('A', 'Avans'), ('M', 'Maaş')
GO
-- A cash count (frmParaSayim): per count (ID) and denomination (Kod in minor units, 20000 = 200,00) the pieces counted.
CREATE TABLE ParaSayim (
    ID BIGINT NOT NULL,
    Kod INT NOT NULL,
    Adet INT NOT NULL DEFAULT 0,
    PRIMARY KEY (ID, Kod)
)
GO
