-- Account and stock cards with the refresh stamps of their balance caches, the depots, and the
-- running balance summaries that CariSonDurum and StokSonDurum read.
-- CariTipi: 2 vehicle, 3 staff, any other a trading account. Staff keep their own fields in the
-- CariOzelKod slots. CariKartDurum: 1 inserted, 2 updated, 3 deleted (kept, no longer listed).
CREATE TABLE CariKart (
    CariID BIGINT IDENTITY(1,1) PRIMARY KEY,
    CariKod VARCHAR(15) NOT NULL,
    CariKisaUnvan VARCHAR(50) NOT NULL DEFAULT '',
    CariTipi INT NOT NULL DEFAULT 1,
    CariKayitTarihi DATETIME NOT NULL DEFAULT GETDATE(),
    GuncellemeTarih DATETIME NULL,
    CariAdres NVARCHAR(250) NOT NULL DEFAULT '',
    CariTelefon NVARCHAR(30) NOT NULL DEFAULT '',
    CariFax NVARCHAR(30) NOT NULL DEFAULT '',
    CariEPosta NVARCHAR(100) NOT NULL DEFAULT '',
    CariVergiNo NVARCHAR(20) NOT NULL DEFAULT '',
    CariVergiDairesi NVARCHAR(50) NOT NULL DEFAULT '',
    CariResmiUnvan NVARCHAR(150) NOT NULL DEFAULT '',
    CariYetkili NVARCHAR(50) NOT NULL DEFAULT '',
    CariGSM NVARCHAR(30) NOT NULL DEFAULT '',
    CariAdrPostaKodu NVARCHAR(10) NOT NULL DEFAULT '',
    CariAdrIl NVARCHAR(50) NOT NULL DEFAULT '',
    CariAdrIlce NVARCHAR(50) NOT NULL DEFAULT '',
    CariAdrUlke NVARCHAR(50) NOT NULL DEFAULT '',
    CariGurupKodu NVARCHAR(20) NOT NULL DEFAULT '',
    CariOzelKod1 NVARCHAR(50) NOT NULL DEFAULT '',
    CariOzelKod2 INT NOT NULL DEFAULT 0,
    CariOzelKod3 FLOAT NOT NULL DEFAULT 0,
    CariOzelKod4 FLOAT NOT NULL DEFAULT 0,
    CariOzelKod5 NVARCHAR(50) NOT NULL DEFAULT '',
    CariOzelKod6 NVARCHAR(50) NOT NULL DEFAULT '',
    CariOzelKod7 NVARCHAR(50) NOT NULL DEFAULT '',
    CariOzelKod8 INT NOT NULL DEFAULT 0,
    CariOzelKod9 NVARCHAR(50) NOT NULL DEFAULT '',
    CariOzelKod10 NVARCHAR(250) NULL,
    CariOzelKod11 NVARCHAR(50) NOT NULL DEFAULT '',
    CariOzelKod12 NVARCHAR(50) NOT NULL DEFAULT '',
    CariOzelKod13 NVARCHAR(50) NOT NULL DEFAULT '',
    CariOzelKod14 NVARCHAR(50) NOT NULL DEFAULT '',
    CariOzelKod15 NVARCHAR(50) NOT NULL DEFAULT '',
    CariOzelKod16 FLOAT NOT NULL DEFAULT 0,
    CariOzelKod32 NVARCHAR(50) NOT NULL DEFAULT '',
    CariOzelKod33 FLOAT NOT NULL DEFAULT 0,
    CariOzelKod34 INT NOT NULL DEFAULT 0,
    CariOzelKod35 NVARCHAR(50) NOT NULL DEFAULT '',
    CariOzelKod63 NVARCHAR(MAX) NOT NULL DEFAULT '',
    CariBolge INT NOT NULL DEFAULT 0,
    CariKaraListeBit INT NOT NULL DEFAULT 0,
    CariKartDurum INT NOT NULL DEFAULT 1,
    CariKontrolKart INT NOT NULL DEFAULT 0,
    CariIslemTarihi DATETIME NULL,
    CariSilinmeTarihi DATETIME NULL,
    CariKaydiAcanKullanici NVARCHAR(50) NOT NULL DEFAULT '',
    CariSilenKullanici NVARCHAR(50) NOT NULL DEFAULT ''
)
GO
CREATE VIEW pumaCariView AS SELECT CariID, CariKod, CariTipi AS CariTip, CariKisaUnvan, GuncellemeTarih FROM CariKart
GO
CREATE VIEW pumaAracView AS SELECT * FROM pumaCariView WHERE CariTip = 2
GO
CREATE VIEW PersonelView AS SELECT * FROM pumaCariView WHERE CariTip = 3
GO
CREATE TABLE pumaCariSonDurum (
    CariID BIGINT NOT NULL,
    Tarih SMALLDATETIME NOT NULL,
    ParaBirimi VARCHAR(20) NOT NULL,
    ToplamBorc FLOAT NOT NULL,
    ToplamAlacak FLOAT NOT NULL,
    ToplamRiskBorc FLOAT NOT NULL,
    ToplamRiskAlacak FLOAT NOT NULL,
    CariKod VARCHAR(15) NOT NULL,
    CariTip INT NOT NULL,
    CariKisaUnvan VARCHAR(50) NOT NULL,
    PRIMARY KEY (CariID, Tarih, ParaBirimi)
)
GO
CREATE TABLE pumaAracCariSonDurum (
    CariID BIGINT NOT NULL,
    Tarih SMALLDATETIME NOT NULL,
    ParaBirimi VARCHAR(20) NOT NULL,
    ToplamBorc FLOAT NOT NULL,
    ToplamAlacak FLOAT NOT NULL,
    ToplamRiskBorc FLOAT NOT NULL,
    ToplamRiskAlacak FLOAT NOT NULL,
    CariKod VARCHAR(15) NOT NULL,
    CariTip INT NOT NULL,
    CariKisaUnvan VARCHAR(50) NOT NULL,
    PRIMARY KEY (CariID, Tarih, ParaBirimi)
)
GO
CREATE TABLE pumaPersonelCariSonDurum (
    CariID BIGINT NOT NULL,
    Tarih SMALLDATETIME NOT NULL,
    ParaBirimi VARCHAR(20) NOT NULL,
    ToplamBorc FLOAT NOT NULL,
    ToplamAlacak FLOAT NOT NULL,
    ToplamRiskBorc FLOAT NOT NULL,
    ToplamRiskAlacak FLOAT NOT NULL,
    CariKod VARCHAR(15) NOT NULL,
    CariTip INT NOT NULL,
    CariKisaUnvan VARCHAR(50) NOT NULL,
    PRIMARY KEY (CariID, Tarih, ParaBirimi)
)
GO
CREATE VIEW pumaCariSonDurumView AS
    SELECT * FROM pumaCariSonDurum
    UNION ALL SELECT * FROM pumaAracCariSonDurum
    UNION ALL SELECT * FROM pumaPersonelCariSonDurum
GO
-- DepoTip: 2 production depot (keeps stale stock apart), 3 central depot. BayatMasaStok: the
-- depot that takes this depot's stale goods (its stale table), 0 for none.
CREATE TABLE StokDepo (
    DepoID BIGINT IDENTITY(1,1) PRIMARY KEY,
    DepoKodu VARCHAR(10) NOT NULL,
    DepoAdi VARCHAR(50) NOT NULL DEFAULT '',
    DepoTip INT NOT NULL DEFAULT 1,
    DepoTOCheck INT NOT NULL DEFAULT 1,
    BayatMasaStok BIGINT NOT NULL DEFAULT 0
)
GO
CREATE TABLE StokKarti (
    StokID BIGINT IDENTITY(1,1) PRIMARY KEY,
    StokKod VARCHAR(20) NOT NULL,
    StokIsim VARCHAR(50) NOT NULL DEFAULT '',
    StokBirim VARCHAR(20) NOT NULL DEFAULT '',
    StokTip INT NOT NULL DEFAULT 1,
    BayatVar BIT NOT NULL DEFAULT 0,
    SonFiyat FLOAT NOT NULL DEFAULT 0,
    GuncellemeTarih DATETIME NULL,
    StokMarka NVARCHAR(50) NOT NULL DEFAULT '',
    StokYerTanimlayiciKodu NVARCHAR(20) NOT NULL DEFAULT '',
    StokOzelKod1 NVARCHAR(50) NOT NULL DEFAULT '',
    StokOzelKod2 NVARCHAR(50) NOT NULL DEFAULT '',
    StokOzelKod3 NVARCHAR(50) NOT NULL DEFAULT '',
    StokOzelKod4 NVARCHAR(50) NOT NULL DEFAULT '',
    StokOzelKod5 NVARCHAR(50) NOT NULL DEFAULT '',
    StokOzelKod6 NVARCHAR(50) NOT NULL DEFAULT '',
    StokOzelKod7 NVARCHAR(50) NOT NULL DEFAULT '',
    StokOzelKod8 NVARCHAR(50) NOT NULL DEFAULT '',
    StokOzelKod9 NVARCHAR(50) NOT NULL DEFAULT '',
    StokOzelKod10 NVARCHAR(50) NOT NULL DEFAULT '',
    StokGurup NVARCHAR(30) NOT NULL DEFAULT '',
    StokKriterler NVARCHAR(100) NOT NULL DEFAULT '',
    Sevkiyat BIT NOT NULL DEFAULT 0,
    Barkod NVARCHAR(30) NOT NULL DEFAULT '',
    Degisken BIT NOT NULL DEFAULT 0,
    Silindi BIT NOT NULL DEFAULT 0,
    KDVSekil NVARCHAR(10) NOT NULL DEFAULT '',
    KDVYuzde FLOAT NOT NULL DEFAULT 0,
    MaliyetGurup NVARCHAR(20) NOT NULL DEFAULT '',
    -- The margin the card's price is set at (%) and the discount given off it on shipments.
    FiyatKarYuzde FLOAT NOT NULL DEFAULT 0,
    FiyatIskontoTutar FLOAT NOT NULL DEFAULT 0,
    -- The decimals its quantities are kept with, and the share lost as waste in production.
    DVFonksiyon INT NOT NULL DEFAULT 2,
    Fire FLOAT NOT NULL DEFAULT 0,
    -- The names the older stock screens read the card by.
    SIRANO AS (StokID),
    PLUKOD AS (StokKod),
    ISIM AS (StokIsim),
    BIRIM AS (StokBirim),
    TIP AS (StokTip),
    GURUP AS (StokGurup),
    AKTIF AS (CASE WHEN Silindi = 0 THEN 1 ELSE 0 END)
)
GO
CREATE VIEW pumaStokView AS SELECT * FROM StokKarti
GO
CREATE VIEW pumaMerkezStokView AS SELECT * FROM StokKarti
GO
CREATE TABLE pumaStokSonDurum (
    StokID BIGINT NOT NULL,
    BayatStok BIT NOT NULL,
    DepoID BIGINT NOT NULL,
    Tarih SMALLDATETIME NOT NULL,
    ToplamGiris FLOAT NOT NULL,
    ToplamCikis FLOAT NOT NULL,
    StokKod VARCHAR(20) NOT NULL,
    StokTip INT NOT NULL,
    StokIsim VARCHAR(50) NOT NULL,
    StokBirim VARCHAR(20) NOT NULL,
    DepoKod VARCHAR(10) NOT NULL,
    DepoTip INT NOT NULL,
    DepoIsim VARCHAR(50) NOT NULL,
    GuncellemeZamani DATETIME NOT NULL DEFAULT GETDATE(),
    PRIMARY KEY (StokID, BayatStok, DepoID, Tarih)
)
GO
CREATE VIEW pumaStokSonDurumView AS SELECT * FROM pumaStokSonDurum
GO
CREATE VIEW pumaDepoSonDurum AS SELECT * FROM pumaStokSonDurum
GO
CREATE VIEW pumaMerkezSonDurum AS SELECT * FROM pumaStokSonDurum
GO
