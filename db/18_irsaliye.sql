-- Waybills and invoices (IrsaliyeFatura, one row a document keyed FAS_ID, its operation Tip and
-- serial FisSeri), their lines (EvrakKalem), the notes of a document (EvrakNot, ten lines by module,
-- type and document), the withholding-tax codes (Tevkifat), the print designs a document may take
-- (EvrakDizayn: type 2 waybills, 22 with sub-type 1 e-waybills; Isim is the code of the design in
-- CariDizayn) and the program's preferences kept per object (AppPref, e.g. a document's carrier and
-- references).
CREATE TABLE IrsaliyeFatura (
    FAS_ID BIGINT IDENTITY(1,1) PRIMARY KEY,
    FAS_REF_ID BIGINT NOT NULL DEFAULT 0,
    Tip INT NOT NULL,
    FisSeri NVARCHAR(20) NOT NULL,
    KarsiSeriNo NVARCHAR(20) NOT NULL DEFAULT '',
    FaturaSeriNo NVARCHAR(20) NOT NULL DEFAULT '',
    CariID BIGINT NOT NULL DEFAULT 0,
    DepoID BIGINT NOT NULL DEFAULT 0,
    Tarih DATETIME NOT NULL,
    SevkNo INT NOT NULL DEFAULT 0,
    SevkSaat DATETIME NULL,
    Aciklama NVARCHAR(100) NOT NULL DEFAULT '',
    Dizayn NVARCHAR(30) NOT NULL DEFAULT '',
    TevkifatKod NVARCHAR(10) NOT NULL DEFAULT '',
    ReferansKutu1 NVARCHAR(30) NOT NULL DEFAULT '',
    ReferansKutu2 NVARCHAR(30) NOT NULL DEFAULT '',
    FaturaGTIP NVARCHAR(20) NOT NULL DEFAULT '',
    NoNoMinF FLOAT NOT NULL DEFAULT 0,
    NoNoMaxF FLOAT NOT NULL DEFAULT 0,
    TasiyiciPlaka NVARCHAR(20) NOT NULL DEFAULT '',
    TasiyiciTC NVARCHAR(11) NOT NULL DEFAULT '',
    TasiyiciIsim NVARCHAR(50) NOT NULL DEFAULT '',
    TasiyiciSoyad NVARCHAR(50) NOT NULL DEFAULT '',
    TasiyiciVKN NVARCHAR(10) NOT NULL DEFAULT '',
    TasiyiciUnvan NVARCHAR(100) NOT NULL DEFAULT ''
)
GO
-- A document's own carrier as the card its carrier ids read (Uzanti.GetTable): the vehicle's plate as
-- its code, the person's name and surname, TCKN, VKN and title.
CREATE VIEW IrsaliyeTasiyici AS SELECT FAS_ID AS CariID, TasiyiciPlaka AS CariKod, TasiyiciIsim + ' ' + TasiyiciSoyad AS CariKisaUnvan,
    TasiyiciTC AS CariOzelKod6, TasiyiciVKN AS CariVergiNo, TasiyiciUnvan AS CariResmiUnvan FROM IrsaliyeFatura
GO
CREATE TABLE EvrakKalem (
    Recid BIGINT IDENTITY(1,1) PRIMARY KEY,
    EvrakID BIGINT NOT NULL,
    StokKod NVARCHAR(20) NOT NULL DEFAULT '',
    Aciklama NVARCHAR(100) NOT NULL DEFAULT '',
    Miktar1 FLOAT NOT NULL DEFAULT 0,
    Birim1 NVARCHAR(10) NOT NULL DEFAULT '',
    Miktar2 FLOAT NOT NULL DEFAULT 0,
    Birim2 NVARCHAR(10) NOT NULL DEFAULT '',
    Fiyat FLOAT NOT NULL DEFAULT 0,
    Tutar FLOAT NOT NULL DEFAULT 0,
    Gurup NVARCHAR(20) NOT NULL DEFAULT ''
)
GO
CREATE TABLE EvrakNot (
    Modul NVARCHAR(30) NOT NULL,
    NesneTip NVARCHAR(30) NOT NULL,
    EvrakID BIGINT NOT NULL,
    SiraNo INT NOT NULL,
    Notu NVARCHAR(200) NOT NULL DEFAULT ''
)
GO
CREATE TABLE Tevkifat (
    Kod NVARCHAR(10) NOT NULL PRIMARY KEY,
    Isim NVARCHAR(100) NOT NULL,
    Pay INT NOT NULL,
    Payda INT NOT NULL,
    Aciklama NVARCHAR(300) NOT NULL DEFAULT ''
)
GO
INSERT INTO Tevkifat (Kod, Isim, Pay, Payda, Aciklama) VALUES
    ('601', N'Yapım işleri ile bu işlerle birlikte ifa edilen mühendislik-mimarlık ve etüt-proje hizmetleri', 4, 10, N'Kamu kurum ve kuruluşlarına karşı ifa edilen yapım işleri'),
    ('603', N'Makine, teçhizat, demirbaş ve taşıtlara ait tadil, bakım ve onarım hizmetleri', 7, 10, N'Belirlenmiş alıcılara yapılan tadil, bakım ve onarım hizmetleri'),
    ('604', N'Yemek servis hizmeti', 5, 10, N'Belirlenmiş alıcılara verilen yemek servis hizmetleri'),
    ('606', N'İşgücü temin hizmetleri', 9, 10, N'Alt işveren aracılığıyla temin edilen işgücü'),
    ('624', N'Yük taşımacılığı hizmeti', 2, 10, N'Karayoluyla yapılan yük taşımacılığı')
GO
CREATE TABLE EvrakDizayn (
    ID BIGINT IDENTITY(1,1) PRIMARY KEY,
    Isim NVARCHAR(30) NOT NULL,
    EvrakTip INT NOT NULL,
    EvrakAlt INT NOT NULL DEFAULT 0
)
GO
INSERT INTO EvrakDizayn (Isim, EvrakTip, EvrakAlt) VALUES ('IRSALIYE', 2, 0), ('EIRSALIYE', 22, 1)
GO
-- The two designs (pumaYazdir.Dizayn data: title, serial, day, account and description fields over the item table).
INSERT INTO CariDizayn (Kod, EvrakTip, Dizayn, DizaynAnah) VALUES ('IRSALIYE', 'irsaliye', 'H4sIAAAAAAAAA62Tb0wbZRzHuWu5srYrYT1arr3r-GehRYtHsUCAwrWTcmnrXUuhS4HeQAt1LKYpEwKBTtFXarIlGBG2bGhgcemLZZ7JdKwzbnEmDqMvKlkwKuHvJc6kzkanjuKDzDDf-_LJ7_nz_f0-nyfLQE8VEFF2YKVGnHTA2rUi6Q2JaghTxlH5aS3FxiPGLZedDAdTRfLLuE8pRDwXcc2Qmvi6XDTRROt-q6_lEQUJHYkjB8B5S7pW-rqWaQ54_gxRySZGtq6nBT9VoiaWzeIZTmO7F6PfhqD-kY6NQvFHeJvuQR0t5Lu9HMGHDJNqqnQ9Wstn4aSauFOOvnYAbv1grDPjauj3tsXHu970wNWZhsPTkGis_YRQKU86OtlvLLTgqhjyBH-scs_jz0F8jD4DqfoYgo_Zb3vgoo16ScrHvbSX18LoMg0GnhCNsgTfwFzF4FZepfg4t65Pe0Iw6JIe-OlMhe6iq92Ynzsfsk6gLjb-vCrjKo36A-ty-N0cNxs30G-42stkyriOWXShDtDPeShnbLRNMDCLCGzkwyCvhYTAeeOkkoa267PA-03Y-KaVWXR3B3lMekMGNwecK89UTovh1tnjjtQTilNB7x29bgZ1gvdpoQvsPylU5Jw1UciDwlpejZCQYmGAmcdbldtmLOWrDmMnN0uYRa7XfFNXPA34nApu68F6sOYLzKn6obF5dND9ezVvWr_J780by46Lcs7hQ5IrkPQ6YTdLZX-YqSWFT7Zd03EGEg0D3rnit_AR5Yb5UMpnK1YTn5nUU3U0lgZ57EGQZ9NQcJbTsPO9jvvd3D4fvq9z1cYUHSTSA6qkhVHxYfrVisYAuE8kn8BBHVLMSphuX_alF0rnTD3WuzLTw3LkWDjwl4lZ5vqIHf1_-SWi3vc17iZseKXxX992ODs52PGr3nBB9ayMD7es2dxHfZ6HRtAvaktEu1ZB_yNsqgoD_jXPgXycn2xR3g_pp3f5IsZXyspA3q_02BTI_7kZW0DazQVD36FPXqseqfkUkc5KJOSeH6D-bQ3E12rM4eBWNbV0hEXA_GYk-dFeMF806ThoT0RKFlCF3-u7B3iyeYCn-LoWJiHi2svdy91q275_Ie6WW-6dPU5ftqFkhP055E9aewrvRhwpo6I_AOrWKfH6rZ2w85enTFQ070v94QsWGkpJsudyof8hT2IY7D_EJiKGhFqzyz8avO3Jsl-KqDL5YH6d8XHmqvXFuu-V-sl9f3quWN5Z_gRWxAKP86qUj7JtglGe3Pt_KZ_bH2wX8gqWTBS-GnP-pNOSe76UUkjqkS-7_D5EnepH_CLsVlUW4NPyXsy5xnU-5k__UeBPsYhIa6jkP_9TwuNuw7He9N8bO923mgQAAA', 'ASDFASDFASDF')
GO
INSERT INTO CariDizayn (Kod, EvrakTip, Dizayn, DizaynAnah) VALUES ('EIRSALIYE', 'irsaliye', 'H4sIAAAAAAAAA62Tb0wbZRzHe9euLW25yq60Xtsrf620GLAeY60UWOm0PbjzrqWlrkAvjrWUdTG1LnUQVnTulbyYBiMDjSEacOReEHKLsDBInNne0GS-6NCwF0ME1hczaYwaMgfxISzZfO_LJ78_z_f5fj-PyEKOv4in2MTGcUnOAxt-q1CsyLRpDOU1qisGF8snrQ8pty0eKVSo5owBNJ_0zRj1aR1-t0Z8qZU0_d1kF6SIDTrJS4vAfOOfdsVlA3Mi7HscdeVaGeWWmcyHXFU6fJ2QTHL6tkcZ8nMI6h_s2i6XXDd2mnYdZL6U9nO4ELWM6VzVWym7IDLadPhqjebjIth7bbh7n3L2-zv5iz2jPrhh31k2AYmHg-fy9aqcp5v9qZHMU7VpX-TBa_S08S1IyJCfQtoYgwsZ9x0fXLHdJCsEuHcP9TYypn2nRcDFQywuOJkFDPYKWmRR7YgZzuUtppwPfnW_1jRDBa2l6uloyyUNxfJ92n2qOhUKb6ngq3Ka5S3kJ1TwZSXKm5gspfGA93wNyYeHOvMWJiuFrUIc6G20QWDeOoaS0F6TCNzfil3caWGydG9EwBQrSvhEuGPjWP2EBPZOnfUUXkJGIv5Vs2lS0wHuJ_M9oP98vlb-ZZ1LultuF3RSG4QsJZhpoxfdI7BCoCGOnd-pYrLcaeKWqXIC5DMS2TODc5QLbjo-qq_6eTSWBf43McbtpK9gVQyGB570t4yjnZH5Pu4bvZvwdhRq5autjOmvpKdglg6EY3lCdYXTc1MZclJWmhrp2qzU5DzF7uVk-bJIn8GO8O_3rveibc_8jZ66Q6v8354h59o0tiT7ezSUq4uW_wL2WZH-MKi3jKlJ_4Nm3x-02RXP3EYahM6YYRNCpmR0Kza4Y8H-y0uCvlscYJeTVUsapD3ckQd-sSURQQ9fU9cOseFCNHSfUrHrzUe-E9MWTHkjQf9AwxHhBQlvMNggfCkF9JW0C_WeWap6-IAnx0L9wOtA7xdqQwroR1WXNV7v_HuVHzbXcalYdsAxrib1wiGPoC6Wf2VMy-YhxU3cTcDMHvDvGCkvKBUzaq0NOrqYYFY0YfRek2hBR1u0yHTUPIEGy4Q4-SvIyyC_8Yx3qtesRGfTwZxIVSRgku-poO1C5j7CrHNn0G0C1J2ptn_sltBapI_40fDGZ2p8KNn12Gy_qnQZ_wc9OxHQX8wnmOtHT8kO8u_uqdKVLY4wo75u4J-6EKD9F9K3lK8sOYF_WrAP-Jlp35j1aCn0CfF8Xu-U7DpkghixHf4fTs_eOw4Jdj0RjzxscK2dZKXCIS-nAX9PeTnIL-QPPHqaHya5aYBBPssfuNaokjef4-ft24CfqbPkHOEG_GzXiCeNfpYvapz7F04MlACUBAAA', 'ASDFASDFASDF')
GO
CREATE TABLE AppPref (
    Anahtar NVARCHAR(50) NOT NULL,
    NesneID BIGINT NOT NULL,
    Kisim NVARCHAR(100) NOT NULL,
    Deger NVARCHAR(200) NOT NULL DEFAULT ''
)
GO
