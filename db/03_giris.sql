-- The company, its working years, its users with their menu rights and menu use, and the rows a
-- new company needs: the current year and the first user (ADMIN, password ADMIN). The company's
-- trial period (DenemeSuresi) runs from DenemeBaslangic, the moment its database was made.
CREATE TABLE Firma (
    FirmaNo INT NOT NULL PRIMARY KEY,
    FirmaAdi NVARCHAR(100) NOT NULL,
    DenemeBaslangic DATETIME NULL
)
GO
CREATE TABLE CalismaYili (
    Yil INT NOT NULL PRIMARY KEY
)
GO
CREATE TABLE Kullanici (
    KullaniciKodu INT IDENTITY(1,1) PRIMARY KEY,
    KullaniciAdi NVARCHAR(50) NOT NULL,
    Sifre NVARCHAR(50) NOT NULL DEFAULT '',
    Yonetici BIT NOT NULL DEFAULT 0,
    Aktif BIT NOT NULL DEFAULT 1
)
GO
-- A user who is no manager sees a menu item when a row gives him Okuma on it.
CREATE TABLE KullaniciYetki (
    KullaniciKodu INT NOT NULL,
    MenuKod NVARCHAR(50) NOT NULL,
    Okuma BIT NOT NULL DEFAULT 1,
    YeniKayit BIT NOT NULL DEFAULT 0,
    Degistirme BIT NOT NULL DEFAULT 0,
    Silme BIT NOT NULL DEFAULT 0,
    PRIMARY KEY (KullaniciKodu, MenuKod)
)
GO
CREATE TABLE MenuSayac (
    KullaniciKodu INT NOT NULL,
    MenuKod NVARCHAR(50) NOT NULL,
    MenuAdi NVARCHAR(100) NOT NULL,
    Sayac INT NOT NULL,
    PRIMARY KEY (KullaniciKodu, MenuKod)
)
GO
INSERT INTO Firma (FirmaNo, FirmaAdi, DenemeBaslangic) VALUES (1, DB_NAME(), GETDATE())
GO
INSERT INTO CalismaYili (Yil) VALUES (YEAR(GETDATE()))
GO
INSERT INTO Kullanici (KullaniciAdi, Sifre, Yonetici) VALUES ('ADMIN', 'ADMIN', 1)
GO
