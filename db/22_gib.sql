-- The e-document state of a waybill/invoice: the ETTN the integrator gave it, EDurum (Entegrator.Durum:
-- 0 none, 1 at the integrator, -1 an error) and the status text it last answered (GIBDurum); a line's
-- serial number (EvrakKalem.SeriNo); the addresses of the integrator's e-invoice and e-waybill services
-- (zalbeVo.pumaEFATURA/pumaEIRSALIYE.Servis.AdresAyar; ./run starts its stand-in on 14391). The checks
-- also read the e-documents (EBelge) of the archive database, the company's database name + "_ARSIV".
ALTER TABLE IrsaliyeFatura ADD ETTN NVARCHAR(36) NOT NULL DEFAULT ''
GO
ALTER TABLE IrsaliyeFatura ADD EDurum INT NOT NULL DEFAULT 0
GO
ALTER TABLE IrsaliyeFatura ADD GIBDurum NVARCHAR(100) NOT NULL DEFAULT ''
GO
ALTER TABLE EvrakKalem ADD SeriNo NVARCHAR(30) NOT NULL DEFAULT ''
GO
INSERT INTO Parametre (SatirNo, ModulBaslik, Baslik, Tip, KiyasTip, Veri, Varsayilan) VALUES
    (40, 'EFatura', 'EFaturaServis', 6, 0, 'http://127.0.0.1:14391/efatura', 'http://127.0.0.1:14391/efatura'),
    (41, 'EFatura', 'EIrsaliyeServis', 6, 0, 'http://127.0.0.1:14391/eirsaliye', 'http://127.0.0.1:14391/eirsaliye')
GO
