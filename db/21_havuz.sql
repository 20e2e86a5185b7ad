-- The integration pool (havuz): a transaction of a kind (tip, pumaHavuz.HavuzTip.Tur) waiting to be
-- posted, with its stock lines (HavuzStok: what each line does to its depot, kayittipi) and account
-- lines (HavuzCari); hareketid is the movement a line was posted as, entegre whether the record is
-- posted, evrakid the document (waybill/invoice, account document) the posting wrote.
CREATE TABLE HavuzIslem (
    islemid BIGINT IDENTITY(1,1) PRIMARY KEY,
    tip INT NOT NULL,
    tarih DATETIME NOT NULL,
    kaynak NVARCHAR(20) NOT NULL DEFAULT '',
    cariid BIGINT NOT NULL DEFAULT 0,
    depoid BIGINT NOT NULL DEFAULT 0,
    karsidepoid BIGINT NOT NULL DEFAULT 0,
    aracid BIGINT NOT NULL DEFAULT 0,
    receteid BIGINT NOT NULL DEFAULT 0,
    sevkno INT NOT NULL DEFAULT 0,
    evraktip INT NOT NULL DEFAULT 0,
    evrakserino NVARCHAR(20) NOT NULL DEFAULT '',
    aciklama NVARCHAR(100) NOT NULL DEFAULT '',
    entegre BIT NOT NULL DEFAULT 0,
    evrakid BIGINT NOT NULL DEFAULT 0,
    kayitzamani DATETIME NOT NULL
)
GO
CREATE TABLE HavuzStok (
    islemid BIGINT NOT NULL,
    sira INT NOT NULL,
    stokkartiid BIGINT NOT NULL,
    depotipi INT NOT NULL DEFAULT 0,
    depoid BIGINT NOT NULL DEFAULT 0,
    kayittipi INT NOT NULL DEFAULT 2,
    miktar1 FLOAT NOT NULL DEFAULT 0,
    birim1 NVARCHAR(20) NOT NULL DEFAULT '',
    miktar2 FLOAT NOT NULL DEFAULT 0,
    birim2 NVARCHAR(20) NOT NULL DEFAULT '',
    fiyat FLOAT NOT NULL DEFAULT 0,
    tutar FLOAT NOT NULL DEFAULT 0,
    bayat BIT NOT NULL DEFAULT 0,
    iade BIT NOT NULL DEFAULT 0,
    kriter NVARCHAR(50) NOT NULL DEFAULT '',
    hareketid BIGINT NOT NULL DEFAULT 0,
    PRIMARY KEY (islemid, sira)
)
GO
CREATE TABLE HavuzCari (
    islemid BIGINT NOT NULL,
    sira INT NOT NULL,
    cariid BIGINT NOT NULL,
    islemtip INT NOT NULL DEFAULT 4,
    ba CHAR(1) NOT NULL DEFAULT 'B',
    tutar FLOAT NOT NULL DEFAULT 0,
    aciklama NVARCHAR(100) NOT NULL DEFAULT '',
    hareketid BIGINT NOT NULL DEFAULT 0,
    PRIMARY KEY (islemid, sira)
)
GO
-- The movements name the pool record they were posted from (KaynakTip 'HVZ', KaynakID its islemid;
-- an account movement's KaynakSiraNo), so that a cancellation takes them all back.
ALTER TABLE StokHareket ADD KaynakTip NVARCHAR(10) NOT NULL DEFAULT ''
GO
ALTER TABLE StokHareket ADD KaynakID BIGINT NOT NULL DEFAULT 0
GO
-- An account document (a receipt of account lines) and its lines.
CREATE TABLE CariEvrak (
    EvrakID BIGINT IDENTITY(1,1) PRIMARY KEY,
    SeriNo NVARCHAR(20) NOT NULL DEFAULT '',
    CariID BIGINT NOT NULL,
    Tarih DATETIME NOT NULL,
    Tutar FLOAT NOT NULL DEFAULT 0,
    Aciklama NVARCHAR(100) NOT NULL DEFAULT ''
)
GO
CREATE TABLE CariEvrakKalem (
    EvrakID BIGINT NOT NULL,
    StokKod NVARCHAR(20) NOT NULL DEFAULT '',
    Aciklama NVARCHAR(100) NOT NULL DEFAULT '',
    Miktar1 FLOAT NOT NULL DEFAULT 0,
    Fiyat FLOAT NOT NULL DEFAULT 0,
    Tutar FLOAT NOT NULL DEFAULT 0
)
GO
-- The agenda: what falls due on a day (plans of debts and credits, cheques, documents, invoices),
-- by its source (Kaynak) and the source's key (KaynakKod).
CREATE TABLE Ajanda (
    AjandaID BIGINT IDENTITY(1,1) PRIMARY KEY,
    Kaynak NVARCHAR(10) NOT NULL,
    KaynakKod NVARCHAR(30) NOT NULL,
    CariID BIGINT NOT NULL DEFAULT 0,
    Tarih DATETIME NOT NULL,
    BA CHAR(1) NOT NULL DEFAULT 'B',
    Tutar FLOAT NOT NULL DEFAULT 0,
    Aciklama NVARCHAR(100) NOT NULL DEFAULT ''
)
GO
-- The mobile depot's rows: counts (SAYIM: VA1 stock id, VA2 quantity) and prices (FIYAT: VA1 stock
-- id, VA2 unit, VA3 price) of a depot or an account (KaynakID), table prices (Masa), stale goods.
ALTER TABLE ServisEntegrasyon ADD Tip NVARCHAR(10) NOT NULL DEFAULT ''
GO
ALTER TABLE ServisEntegrasyon ADD KaynakID BIGINT NOT NULL DEFAULT 0
GO
ALTER TABLE ServisEntegrasyon ADD Masa BIT NOT NULL DEFAULT 0
GO
ALTER TABLE ServisEntegrasyon ADD Bayat BIT NOT NULL DEFAULT 0
GO
ALTER TABLE ServisEntegrasyon ADD VA1 NVARCHAR(50) NOT NULL DEFAULT ''
GO
ALTER TABLE ServisEntegrasyon ADD VA2 NVARCHAR(50) NOT NULL DEFAULT ''
GO
ALTER TABLE ServisEntegrasyon ADD VA3 NVARCHAR(50) NOT NULL DEFAULT ''
GO
INSERT INTO CariIslemTip (KOD, ISIM, ISLTUR, BA) VALUES (13, 'Satış Faturası', 'F', 'B'), (14, 'Alış Faturası', 'F', 'A')
GO
