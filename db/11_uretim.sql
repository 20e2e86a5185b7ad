-- Bakery production: the recipes' lines, the production records, and the procedure that says what
-- a quantity of a stock is taken from. Production writes its stock movements into StokHareket
-- (IslemTip 5: a material taken out, 6: what was made), with the record's EvrakSNo as PartiNo.
CREATE TABLE RECETEDETAY (
    ID INT IDENTITY(1,1) PRIMARY KEY,
    RECETEID INT NOT NULL,
    STOKID BIGINT NOT NULL,
    MIKTAR FLOAT NOT NULL DEFAULT 0
)
GO
-- One production of a recipe: its day, the depot that made it and the one it went to, the shift
-- and the production's number in it, the quantity made and the document's number.
CREATE TABLE Uretim (
    UretimID BIGINT IDENTITY(1,1) PRIMARY KEY,
    ReceteID INT NOT NULL,
    Tarih DATETIME NOT NULL,
    UretimDepoID BIGINT NOT NULL,
    HedefDepoID BIGINT NOT NULL,
    VardiyaNo INT NOT NULL DEFAULT 1,
    UretimNo INT NOT NULL DEFAULT 1,
    BirimMiktar FLOAT NOT NULL DEFAULT 0,
    EvrakSNo NVARCHAR(30) NOT NULL DEFAULT ''
)
GO
-- What a quantity of a stock is taken from on a day: the stock, the quantity, the stock's waste
-- share and the day of its last purchase (entry) up to that day (the day itself when it has none).
CREATE PROCEDURE p_referans_stok_alis @tarih DATETIME, @stok BIGINT, @miktar FLOAT
AS
BEGIN
    SET NOCOUNT ON
    SELECT CAST(StokID AS INT) AS refstoid, CAST(@miktar AS FLOAT) AS miktar, CAST(Fire AS FLOAT) AS fire,
        ISNULL((SELECT MAX(Tarih) FROM StokHareket WHERE StokID = @stok AND IslemTip = 1 AND Giris > 0 AND Tarih < DATEADD(day, 1, @tarih)), @tarih) AS tarih
    FROM StokKarti WHERE StokID = @stok
END
GO
