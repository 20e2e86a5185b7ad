-- The account card screens (bulk editor, derive, position, merge): special details, parents with
-- their start dates, logs, positions, and the groups a derived account copies (routes, shipment
-- prices, discounts). Files are kept in Arsiv (Tablo CARI); opening balances are CariHareket rows
-- with HareketOzelKod 'DEVIR'.
-- The numbered special details of an account (BilgiNo 1 .. the count the bulk editor shows).
CREATE TABLE CariOzelBilgi (
    CariID BIGINT NOT NULL,
    BilgiNo INT NOT NULL,
    Bilgi NVARCHAR(250) NOT NULL DEFAULT '',
    PRIMARY KEY (CariID, BilgiNo)
)
GO
-- An account's parent account and invoice parent account (codes) from a day (Baslangic) on.
CREATE TABLE CariUstCari (
    CariID BIGINT NOT NULL,
    Baslangic DATETIME NOT NULL,
    UstCariKod VARCHAR(15) NULL,
    FaturaUstCariKod VARCHAR(15) NULL
)
GO
-- What was done to the account cards (Islem: Ekle, Degistir, Sil), by whom and when.
CREATE TABLE CariLog (
    LogID BIGINT IDENTITY(1,1) PRIMARY KEY,
    CariID BIGINT NOT NULL,
    CariKod VARCHAR(15) NOT NULL,
    CariKisaUnvan VARCHAR(50) NOT NULL DEFAULT '',
    Islem NVARCHAR(10) NOT NULL,
    Kullanici NVARCHAR(50) NOT NULL DEFAULT '',
    Zaman DATETIME NOT NULL
)
GO
-- The map position of an account.
CREATE TABLE CariKonum (
    CariID BIGINT NOT NULL PRIMARY KEY,
    Enlem FLOAT NOT NULL,
    Boylam FLOAT NOT NULL
)
GO
-- The routes (AracGuzergah) an account is on, in the order of its stop.
CREATE TABLE CariGuzergah (
    CariID BIGINT NOT NULL,
    GuzergahID BIGINT NOT NULL,
    Sira INT NOT NULL DEFAULT 0
)
GO
-- The price a stock is shipped to an account at.
CREATE TABLE SevkiyatFiyat (
    CariID BIGINT NOT NULL,
    StokID BIGINT NOT NULL,
    Fiyat FLOAT NOT NULL DEFAULT 0
)
GO
-- The discount (percent) an account has on a stock.
CREATE TABLE IskontoTanim (
    CariID BIGINT NOT NULL,
    StokID BIGINT NOT NULL,
    Iskonto FLOAT NOT NULL DEFAULT 0
)
GO
