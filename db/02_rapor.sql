-- Counter-sales report rows (pumaRapor.RaporHavuzTezgahSatis), one per pool document line.
CREATE TABLE RaporHavuzTezgahSatis (
    HavuzID BIGINT NOT NULL,
    KalemNo INT NOT NULL,
    Kaynak NVARCHAR(50) NULL,
    MusteriID BIGINT NOT NULL DEFAULT 0,
    DepoKod NVARCHAR(10) NULL,
    DepoIsim NVARCHAR(50) NULL,
    KIOSKKod NVARCHAR(20) NULL,
    KIOSKIsim NVARCHAR(50) NULL,
    KullaniciAdi NVARCHAR(50) NULL,
    Tarih DATETIME NOT NULL,
    MasaNo INT NOT NULL DEFAULT 0,
    Iade BIT NOT NULL DEFAULT 0,
    KayitZamani DATETIME NOT NULL,
    Bayat BIT NOT NULL DEFAULT 0,
    StokIslemGurup NVARCHAR(20) NULL,
    StokGurupKod NVARCHAR(20) NULL,
    StokGurupIsim NVARCHAR(50) NULL,
    StokAltGurupKod NVARCHAR(20) NULL,
    StokAltGurupIsim NVARCHAR(50) NULL,
    StokKod NVARCHAR(20) NULL,
    StokIsim NVARCHAR(50) NULL,
    Miktar1 FLOAT NOT NULL DEFAULT 0,
    Birim1 NVARCHAR(20) NULL,
    Miktar2 FLOAT NOT NULL DEFAULT 0,
    Birim2 NVARCHAR(20) NULL,
    Fiyat FLOAT NOT NULL DEFAULT 0,
    Tutar FLOAT NOT NULL DEFAULT 0,
    Aciklama NVARCHAR(250) NULL,
    PRIMARY KEY (HavuzID, KalemNo)
)
GO
-- Saves one row: a HavuzID of 0 takes the next free pool id. Returns the row's HavuzID.
CREATE PROCEDURE pdyRaporHavuzTezgahSatisSave
    @HavuzID BIGINT, @KalemNo INT, @Kaynak NVARCHAR(50), @MusteriID BIGINT,
    @DepoKod NVARCHAR(10), @DepoIsim NVARCHAR(50), @KIOSKKod NVARCHAR(20), @KIOSKIsim NVARCHAR(50),
    @KullaniciAdi NVARCHAR(50), @Tarih DATETIME, @MasaNo INT, @Iade BIT, @KayitZamani DATETIME, @Bayat BIT,
    @StokIslemGurup NVARCHAR(20), @StokGurupKod NVARCHAR(20), @StokGurupIsim NVARCHAR(50),
    @StokAltGurupKod NVARCHAR(20), @StokAltGurupIsim NVARCHAR(50), @StokKod NVARCHAR(20), @StokIsim NVARCHAR(50),
    @Miktar1 FLOAT, @Birim1 NVARCHAR(20), @Miktar2 FLOAT, @Birim2 NVARCHAR(20), @Fiyat FLOAT, @Tutar FLOAT,
    @Aciklama NVARCHAR(250)
AS
BEGIN
    SET NOCOUNT ON
    IF @HavuzID = 0
        SELECT @HavuzID = ISNULL(MAX(HavuzID), 0) + 1 FROM RaporHavuzTezgahSatis
    IF EXISTS (SELECT 1 FROM RaporHavuzTezgahSatis WHERE HavuzID = @HavuzID AND KalemNo = @KalemNo)
        UPDATE RaporHavuzTezgahSatis SET Kaynak = @Kaynak, MusteriID = @MusteriID, DepoKod = @DepoKod,
            DepoIsim = @DepoIsim, KIOSKKod = @KIOSKKod, KIOSKIsim = @KIOSKIsim, KullaniciAdi = @KullaniciAdi,
            Tarih = @Tarih, MasaNo = @MasaNo, Iade = @Iade, KayitZamani = @KayitZamani, Bayat = @Bayat,
            StokIslemGurup = @StokIslemGurup, StokGurupKod = @StokGurupKod, StokGurupIsim = @StokGurupIsim,
            StokAltGurupKod = @StokAltGurupKod, StokAltGurupIsim = @StokAltGurupIsim, StokKod = @StokKod,
            StokIsim = @StokIsim, Miktar1 = @Miktar1, Birim1 = @Birim1, Miktar2 = @Miktar2, Birim2 = @Birim2,
            Fiyat = @Fiyat, Tutar = @Tutar, Aciklama = @Aciklama
        WHERE HavuzID = @HavuzID AND KalemNo = @KalemNo
    ELSE
        INSERT INTO RaporHavuzTezgahSatis (HavuzID, KalemNo, Kaynak, MusteriID, DepoKod, DepoIsim, KIOSKKod,
            KIOSKIsim, KullaniciAdi, Tarih, MasaNo, Iade, KayitZamani, Bayat, StokIslemGurup, StokGurupKod,
            StokGurupIsim, StokAltGurupKod, StokAltGurupIsim, StokKod, StokIsim, Miktar1, Birim1, Miktar2,
            Birim2, Fiyat, Tutar, Aciklama)
        VALUES (@HavuzID, @KalemNo, @Kaynak, @MusteriID, @DepoKod, @DepoIsim, @KIOSKKod, @KIOSKIsim,
            @KullaniciAdi, @Tarih, @MasaNo, @Iade, @KayitZamani, @Bayat, @StokIslemGurup, @StokGurupKod,
            @StokGurupIsim, @StokAltGurupKod, @StokAltGurupIsim, @StokKod, @StokIsim, @Miktar1, @Birim1,
            @Miktar2, @Birim2, @Fiyat, @Tutar, @Aciklama)
    SELECT @HavuzID
END
GO
