-- Staff (CariKart rows with CariTipi 3, their fields in the CariOzelKod slots): their
-- entitlements (CariID 0 holds the ones a new card starts with) and the identity lines every card
-- has, with the choices of the "Combo" lines.
CREATE TABLE HPersonelCari (
    CariID BIGINT NOT NULL,
    HakedisID INT NOT NULL,
    Hakedis NVARCHAR(100) NOT NULL,
    HakedisTutar DECIMAL(18, 2) NOT NULL DEFAULT 0,
    PRIMARY KEY (CariID, HakedisID)
)
GO
INSERT INTO HPersonelCari (CariID, HakedisID, Hakedis, HakedisTutar) VALUES (0, 1, 'Yemek', 0), (0, 2, 'Yol', 0), (0, 3, 'Prim', 0)
GO
CREATE TABLE KimlikBilgiTanim (
    ID BIGINT NOT NULL PRIMARY KEY,
    Baslik NVARCHAR(50) NOT NULL,
    BilgiTipi NVARCHAR(20) NOT NULL,
    Sirali INT NOT NULL
)
GO
INSERT INTO KimlikBilgiTanim (ID, Baslik, BilgiTipi, Sirali) VALUES
    (1, 'Doğum Tarihi', 'Metin', 1),
    (2, 'Doğum Yeri', 'Metin', 2),
    (3, 'Kan Grubu', 'Combo', 3),
    (4, 'Ehliyet No', 'Metin', 4),
    (5, 'Kimlik Resmi', 'ResimDosyasi', 5)
GO
CREATE TABLE KimlikBilgiSecenek (
    Sira INT NOT NULL PRIMARY KEY,
    Secenek NVARCHAR(50) NOT NULL
)
GO
INSERT INTO KimlikBilgiSecenek (Sira, Secenek) VALUES
    (1, '0 Rh+'), (2, '0 Rh-'), (3, 'A Rh+'), (4, 'A Rh-'), (5, 'B Rh+'), (6, 'B Rh-'), (7, 'AB Rh+'), (8, 'AB Rh-')
GO
