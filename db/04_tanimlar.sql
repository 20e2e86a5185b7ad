-- Parameters, cost groups and expenses, mobile devices, payment days and the e-invoice VAT
-- exemption codes with the cards they are given to, and the rows a fresh company starts with.
-- Tip: 0 yes/no, 1 number, 2 integer, 3 date, 4 time, 5 date and time, 6 text, 7 list.
-- KiyasTip: 0 fixed, 1 one value per option, 2 formula. Veri and Varsayilan hold the value as
-- text (numbers with a dot, dates as yyyy-MM-dd HH:mm:ss, yes/no as 1/0, a list as its text).
CREATE TABLE Parametre (
    SatirNo INT NOT NULL PRIMARY KEY,
    ModulBaslik NVARCHAR(50) NOT NULL,
    Baslik NVARCHAR(100) NOT NULL,
    Tip INT NOT NULL,
    KiyasTip INT NOT NULL DEFAULT 0,
    Veri NVARCHAR(250) NULL,
    VeriD FLOAT NOT NULL DEFAULT 0,
    Varsayilan NVARCHAR(250) NULL
)
GO
CREATE TABLE ParametreSecenek (
    SatirNo INT NOT NULL,
    SiraNo INT NOT NULL,
    Metin NVARCHAR(100) NOT NULL,
    Deger NVARCHAR(50) NOT NULL,
    Veri NVARCHAR(250) NULL,
    PRIMARY KEY (SatirNo, SiraNo)
)
GO
INSERT INTO Parametre (SatirNo, ModulBaslik, Baslik, Tip, KiyasTip, Veri, Varsayilan) VALUES
    (1, 'Genel', 'Firma Ünvanı', 6, 0, '', ''),
    (2, 'Genel', 'Dönem Başlangıç Tarihi', 3, 0, '2026-01-01 00:00:00', '2026-01-01 00:00:00'),
    (3, 'Genel', 'Gün Sonu Saati', 4, 0, '2000-01-01 23:00:00', '2000-01-01 23:00:00'),
    (4, 'Genel', 'Son Yedekleme Zamanı', 5, 0, '2026-01-01 00:00:00', '2026-01-01 00:00:00'),
    (5, 'Fatura', 'Varsayılan KDV Oranı', 1, 0, '20', '20'),
    (6, 'Fatura', 'Fatura Kopya Sayısı', 2, 0, '1', '1'),
    (7, 'Stok', 'Fiyat Yuvarlama', 7, 1, 'Kuruş', 'Kuruş'),
    (8, 'Stok', 'Eksi Stoğa İzin Ver', 0, 0, '0', '0'),
    (9, 'firin', 'Partili Üretim', 0, 0, '0', '0'),
    (10, 'Stok', 'Stok Alt Grupları', 0, 0, '1', '1'),
    (11, 'Stok', 'Stok Kartı Şifresi', 6, 0, '', ''),
    (12, 'Stok', 'Reçete Şifresi', 6, 0, '', ''),
    (13, 'Stok', 'Şifre Hatırlansın', 0, 0, '0', '0'),
    (14, 'Stok', 'Sevkiyat Programı', 0, 0, '0', '0'),
    (15, 'Stok', 'Fiyat Bitiş Tarihi Kilitli', 0, 0, '0', '0'),
    (16, 'Stok', 'Veri Mobil Adresi', 6, 0, 'http://127.0.0.1:14331', 'http://127.0.0.1:14331'),
    (17, 'firin', 'Üretimde Malzeme Harcanır', 0, 0, '1', '1')
GO
-- Parameters of single stock cards, by job (TIP): 'firin_harcanan' marks a card whose consumption
-- in the bakery takes its recipe's materials out of stock.
CREATE TABLE StokParametre (
    StokID BIGINT NOT NULL,
    TIP NVARCHAR(30) NOT NULL,
    Veri NVARCHAR(250) NULL,
    PRIMARY KEY (StokID, TIP)
)
GO
INSERT INTO ParametreSecenek (SatirNo, SiraNo, Metin, Deger) VALUES
    (7, 1, 'Yok', '0'),
    (7, 2, 'Kuruş', '1'),
    (7, 3, 'Lira', '2')
GO
CREATE TABLE MaliyetGurup (
    Kod NVARCHAR(20) NOT NULL PRIMARY KEY,
    Isim NVARCHAR(100) NOT NULL DEFAULT '',
    Aktif BIT NOT NULL DEFAULT 1,
    Rapor BIT NOT NULL DEFAULT 1
)
GO
CREATE TABLE Masraf (
    Kod NVARCHAR(20) NOT NULL PRIMARY KEY,
    Isim NVARCHAR(100) NOT NULL DEFAULT '',
    Merkez NVARCHAR(20) NOT NULL DEFAULT '',
    Aktif BIT NOT NULL DEFAULT 1
)
GO
INSERT INTO Masraf (Kod, Isim, Merkez) VALUES
    ('GENEL', 'Genel Giderler', 'GENEL'),
    ('AKARYAKIT', 'Akaryakıt', 'SEVKIYAT'),
    ('SEVKIYAT', 'Sevkiyat Giderleri', 'SEVKIYAT')
GO
CREATE TABLE MobilCihaz (
    Kod NVARCHAR(20) NOT NULL PRIMARY KEY,
    Isim NVARCHAR(100) NOT NULL DEFAULT '',
    SubePlanKomut NVARCHAR(MAX) NOT NULL DEFAULT ''
)
GO
INSERT INTO MobilCihaz (Kod, Isim) VALUES ('MOC01', 'Mobil Cihaz 1')
GO
CREATE TABLE OdemeGun (
    Kod NVARCHAR(10) NOT NULL PRIMARY KEY,
    Gun INT NOT NULL,
    BASLIK NVARCHAR(50) NOT NULL
)
GO
INSERT INTO OdemeGun (Kod, Gun, BASLIK) VALUES ('PES', 0, 'Peşin'), ('V30', 30, '30 Gün Vade'), ('V60', 60, '60 Gün Vade')
GO
CREATE TABLE VergiIstisna (
    Kod INT NOT NULL PRIMARY KEY,
    Isim NVARCHAR(250) NOT NULL,
    Aktif NVARCHAR(1) NOT NULL DEFAULT 'E'
)
GO
INSERT INTO VergiIstisna (Kod, Isim) VALUES
    (301, '11/1-a Mal ihracatı'),
    (302, '11/1-a Hizmet ihracatı'),
    (303, '11/1-a Roaming hizmetleri'),
    (304, '13/a Deniz hava ve demiryolu taşıma araçlarının teslimi'),
    (308, '13/d Teşvikli yatırım mallarının teslimi'),
    (311, '14/1 Uluslararası taşımacılık'),
    (312, '15/a Diplomatik organ ve misyonlara yapılan teslimler'),
    (317, '17/2-a Genel ve özel bütçeli kamu idarelerine yapılan teslimler'),
    (326, '17/2-b Bağışlanan mal ve hizmetler'),
    (350, 'Diğerleri')
GO
CREATE TABLE NesneVergiIstisna (
    NesneTablo NVARCHAR(20) NOT NULL,
    NesneKod NVARCHAR(50) NOT NULL,
    IstisnaKod NVARCHAR(10) NOT NULL,
    PRIMARY KEY (NesneTablo, NesneKod, IstisnaKod)
)
GO
