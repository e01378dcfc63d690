-- Seed of the SQL Server stand-in (stub data, SQLite dialect): the host tables of the accounting
-- programs that the queries read, with only the columns they use, and sample rows. Due dates are
-- relative to today, so the lists show overdue documents on any day.

-- Subiekt GT
CREATE TABLE kh__Kontrahent (kh_Id int PRIMARY KEY, kh_Symbol nvarchar(20), kh_EMail nvarchar(100), kh_Skype nvarchar(100), kh_IdGrupa int, kh_Rodzaj int, kh_Zablokowany bit, kh_Jednorazowy bit, kh_Uwagi nvarchar(500));
CREATE TABLE adr__Ewid (adr_Id int PRIMARY KEY, adr_IdObiektu int, adr_TypAdresu int, adr_Symbol nvarchar(20), adr_NazwaPelna nvarchar(200), adr_NIP nvarchar(20), adr_Adres nvarchar(200), adr_Kod nvarchar(10), adr_Miejscowosc nvarchar(100), adr_Ulica nvarchar(100), adr_NrDomu nvarchar(10), adr_NrLokalu nvarchar(10), adr_Telefon nvarchar(50), adr_IdWojewodztwo int);
CREATE TABLE adr_Email (am_Id int PRIMARY KEY, am_IdAdres int, am_Email nvarchar(100), am_Podstawowy bit);
CREATE TABLE nz__Finanse (nzf_Id int PRIMARY KEY, nzf_IdAdresu int, nzf_Typ int, nzf_Data datetime, nzf_NumerPelny nvarchar(50), nzf_TerminPlatnosci datetime, nzf_WartoscPierwotna money, nzf_Wartosc money);
CREATE TABLE sl_GrupaKh (grk_Id int PRIMARY KEY, grk_Nazwa nvarchar(50));
CREATE TABLE sl_CechaKh (ckh_Id int PRIMARY KEY, ckh_Nazwa nvarchar(50));
CREATE TABLE kh_CechaKh (ck_IdKhnt int, ck_IdCecha int);
CREATE TABLE sl_Wojewodztwo (woj_Id int PRIMARY KEY, woj_Nazwa nvarchar(50));
CREATE TABLE bib_Dokument (bib_Id int PRIMARY KEY, bib_IdObiektu int, bib_TypObiektu int);
CREATE TABLE zd__Zadanie (zd_Id int PRIMARY KEY, zd_Rodzaj int);
CREATE TABLE zd_Uczestnik (zdk_IdZadania int, zdk_IdKlienta int);
CREATE TABLE fl_Wartosc (flw_IdObiektu int, flw_IdGrupyFlag int, flw_IdFlagi int, flw_IdUzytkownika int);
CREATE TABLE fl__Flagi (flg_Id int PRIMARY KEY);
CREATE TABLE pd_Uzytkownik (uz_Id int PRIMARY KEY);

INSERT INTO sl_GrupaKh VALUES (1, 'Hurt'), (2, 'Detal');
INSERT INTO sl_CechaKh VALUES (1, 'VIP'), (2, 'Windykacja');
INSERT INTO sl_Wojewodztwo VALUES (7, 'mazowieckie');
INSERT INTO kh__Kontrahent VALUES
 (1, 'ALFA', 'biuro@alfa.example', 'skype@alfa.example', 1, 0, 0, 0, ''),
 (2, 'BETA', '', '', 2, 0, 0, 0, ''),
 (3, 'GAMMA', 'gamma@gamma.example', '', 1, 0, 0, 0, 'stały klient'),
 (4, 'DELTA', 'delta@delta.example', '', NULL, 0, 0, 0, ''),
 (5, 'OMEGA', 'omega@omega.example', '', NULL, 0, 0, 0, 'faktury (wysyłka) pocztą'),
 (6, 'LIPA', 'lipa@lipa.example', '', 2, 0, 0, 0, '');
INSERT INTO adr__Ewid VALUES
 (101, 1, 1, 'ALFA', 'Alfa Sp. z o.o.', '5250000001', 'ul. Długa 1/2', '00-001', 'Warszawa', 'ul. Długa', '1', '2', '500100200', 7),
 (102, 2, 1, 'BETA', 'Beta S.A.', '6760000002', 'ul. Krótka 5', '30-001', 'Kraków', 'ul. Krótka', '5', '', '600200300', 7),
 (103, 3, 1, 'GAMMA', 'Gamma Jan Kowalski', '5830000003', 'ul. Morska 7', '80-001', 'Gdańsk', 'ul. Morska', '7', '', '123', 7),
 (104, 4, 1, 'DELTA', 'Delta Handel', '7770000004', 'ul. Polna 9', '60-001', 'Poznań', 'ul. Polna', '9', '', '700300400', 7),
 (105, 5, 1, 'OMEGA', 'Omega Serwis', '8990000005', 'ul. Wąska 3', '50-001', 'Wrocław', 'ul. Wąska', '3', '', '800400500', 7),
 (106, 6, 1, 'LIPA', 'Sklep Pod Lipą O''Neil', '7250000006', 'ul. Lipowa 11', '90-001', 'Łódź', 'ul. Lipowa', '11', '', '511222333', 7);
INSERT INTO adr_Email VALUES
 (1, 101, 'biuro@alfa.example', 1),
 (2, 103, 'gamma@gamma.example', 1),
 (3, 104, 'delta@delta.example', 1),
 (4, 105, 'omega@omega.example', 1),
 (5, 106, 'lipa@lipa.example', 1);
INSERT INTO kh_CechaKh VALUES (1, 1), (3, 2);
INSERT INTO nz__Finanse VALUES
 (1, 101, 39, datetime(date('now', 'localtime', '-54 days')), 'FS 1/2026', datetime(date('now', 'localtime', '-40 days')), 1230.5, 1230.5),
 (2, 101, 39, datetime(date('now', 'localtime', '-24 days')), 'FS 2/2026', datetime(date('now', 'localtime', '-10 days')), 500, 200),
 (3, 102, 39, datetime(date('now', 'localtime', '-34 days')), 'FS 3/2026', datetime(date('now', 'localtime', '-20 days')), 800, 800),
 (4, 103, 39, datetime(date('now', 'localtime', '-84 days')), 'FS 4/2026', datetime(date('now', 'localtime', '-70 days')), 350.25, 350.25),
 (5, 103, 40, datetime(date('now', 'localtime', '-19 days')), 'KFS 1/2026', datetime(date('now', 'localtime', '-5 days')), 100, 100),
 (6, 104, 39, datetime(date('now', 'localtime', '-4 days')), 'FS 5/2026', datetime(date('now', 'localtime', '+10 days')), 999, 999),
 (7, 105, 39, datetime(date('now', 'localtime', '-29 days')), 'FS 6/2026', datetime(date('now', 'localtime', '-15 days')), 400, 400),
 (8, 106, 39, datetime(date('now', 'localtime', '-44 days')), 'FS 7/2026', datetime(date('now', 'localtime', '-30 days')), 300, 300),
 (9, 101, 39, datetime(date('now', 'localtime', '-60 days')), 'FS 8/2026', datetime(date('now', 'localtime', '-45 days')), 150, 0);

-- Subiekt NEXO / Rewizor NEXO (schema ModelDanychContainer)
CREATE TABLE Podmioty (Id int PRIMARY KEY, Sygnatura_PelnaSygnatura nvarchar(20), NIPSformatowany nvarchar(20), Telefon nvarchar(50), PodmiotAdresuPodstawowego_Id int);
CREATE TABLE Firmy (Id int PRIMARY KEY, Firma_Podmiot_Id int, Nazwa nvarchar(200));
CREATE TABLE Adresy_AdresPodmiotu (Id int PRIMARY KEY, Podmiot_Id int);
CREATE TABLE Adresy (Id int PRIMARY KEY, TypAdresu_Id int);
CREATE TABLE AdresySzczegoly (Adres_Id int PRIMARY KEY, Ulica nvarchar(100), NrDomu nvarchar(10), NrLokalu nvarchar(10), KodPocztowy nvarchar(10), Miejscowosc nvarchar(100));
CREATE TABLE TypyAdresow (Id int PRIMARY KEY, Nazwa nvarchar(50));
CREATE TABLE Kontakty (Id int PRIMARY KEY, Podmiot_Id int, Rodzaj_Id int, Podstawowy bit, Wartosc nvarchar(100));
CREATE TABLE Grupy (Id int PRIMARY KEY, Nazwa nvarchar(50));
CREATE TABLE Cechy (Id int PRIMARY KEY, Nazwa nvarchar(50));
CREATE TABLE PodmiotGrupa (Podmioty_Id int, Grupy_Id int);
CREATE TABLE CechaPodmiot (Podmioty_Id int, Cechy_Id int);

INSERT INTO TypyAdresow VALUES (1, 'Podstawowy');
INSERT INTO Grupy VALUES (1, 'Hurtownie'), (2, 'Sklepy');
INSERT INTO Cechy VALUES (1, 'VIP');
INSERT INTO Podmioty VALUES (1, 'NX1', '525-000-00-11', '501501501', 1), (2, 'NX2', '525-000-00-22', '502502502', 2), (3, 'NX3', '525-000-00-33', '5030', 3);
INSERT INTO Firmy VALUES (1, 1, 'Nexo Hurt Sp. z o.o.'), (2, 2, 'Nexo Sklep Anna Nowak'), (3, 3, 'Nexo Usługi');
INSERT INTO Adresy_AdresPodmiotu VALUES (1, 1), (2, 2), (3, 3);
INSERT INTO Adresy VALUES (1, 1), (2, 1), (3, 1);
INSERT INTO AdresySzczegoly VALUES (1, 'ul. Hurtowa', '1', '', '00-100', 'Warszawa'), (2, 'ul. Sklepowa', '2', '4', '30-200', 'Kraków'), (3, 'ul. Usługowa', '3', '', '80-300', 'Gdynia');
INSERT INTO Kontakty VALUES (1, 1, 3, 1, 'hurt@nexo.example'), (2, 2, 3, 1, 'sklep@nexo.example'), (3, 1, 6, 1, 'hurt.skype');
INSERT INTO PodmiotGrupa VALUES (1, 1), (2, 2);
INSERT INTO CechaPodmiot VALUES (1, 1);

-- WF-MAG
CREATE TABLE FIRMA (ID_FIRMY int PRIMARY KEY, NAZWA nvarchar(100));
CREATE TABLE KONTRAHENT (ID_KONTRAHENTA int PRIMARY KEY, ID_FIRMY int, NAZWA nvarchar(50), NAZWA_PELNA nvarchar(200), NIP nvarchar(20), ULICA_LOKAL nvarchar(100), KOD_POCZTOWY nvarchar(10), MIEJSCOWOSC nvarchar(100), ID_GRUPY int, ID_KLASYFIKACJI int);
CREATE TABLE KONTAKT (ID_KONTAKTU int PRIMARY KEY, ID_KONTRAHENTA int, TEL_KOM nvarchar(50), E_MAIL nvarchar(100), DOMYSLNY int);
CREATE TABLE GRUPA_KONTRAHENTA (ID_GRUPY int PRIMARY KEY, ID_FIRMY int, NAZWA nvarchar(50));
CREATE TABLE KLASYFIKACJA_KONTRAHENTA (ID_KLASYFIKACJI int PRIMARY KEY, ID_FIRMY int, NAZWA nvarchar(50));

INSERT INTO FIRMA VALUES (1, 'Magazyn Główny'), (2, 'Oddział Południe');
INSERT INTO GRUPA_KONTRAHENTA VALUES (1, 1, 'Odbiorcy'), (2, 1, 'Dostawcy');
INSERT INTO KLASYFIKACJA_KONTRAHENTA VALUES (1, 1, 'Stały');
INSERT INTO KONTRAHENT VALUES
 (1, 1, 'MAGAZYN', 'Magazyn Główny', '1110000000', 'ul. Własna 1', '00-900', 'Warszawa', NULL, NULL),
 (2, 1, 'ODB1', 'Odbiorca Pierwszy', '1110000001', 'ul. Pierwsza 1', '01-100', 'Warszawa', 1, 1),
 (3, 1, 'ODB2', 'Odbiorca Drugi', '1110000002', 'ul. Druga 2', '02-200', 'Radom', 1, NULL),
 (4, 1, 'DOST', 'Dostawca Trzeci', '1110000003', 'ul. Trzecia 3', '03-300', 'Płock', 2, NULL),
 (5, 2, 'POL', 'Klient Oddziału', '1110000005', 'ul. Piąta 5', '40-500', 'Katowice', NULL, NULL);
INSERT INTO KONTAKT VALUES (1, 2, '601601601', 'odb1@wfmag.example', 1), (2, 3, '', '', 1), (3, 4, '603603603', 'dost@wfmag.example', 1);

-- Sample templates (sz_typ 'E' e-mail, 'S' SMS)
INSERT INTO nex_email_szablony (sz_id, sz_status, sz_typ, sz_priorytet, sz_dni, sz_dnido, sz_nazwa, sz_temat, sz_wiadomosc, sz_inne1, sz_inne2, sz_inne3, sz_inne4) VALUES
 (1, 1, 'E', 1, 0, 30, 'Przypomnienie', 'Przypomnienie o płatności', '<p>Szanowni Państwo, {Platnik}, {Ulica}, {Miasto}</p><p>Przypominamy o płatności za dokumenty:</p>{TabelaDokumentow}<p>Razem do zapłaty: {WartoscRazem} zł</p><p>Wiadomość nr {Nr} z dnia {DataWystawienia}</p>', '', '', '', ''),
 (2, 1, 'E', 2, 31, 9999, 'Wezwanie', 'Wezwanie do zapłaty', '<p>{Platnik}, {Ulica}, {Miasto}</p><p>Wzywamy do zapłaty za dokumenty:</p>{TabelaDokumentow}<p>Razem: {WartoscRazem} zł</p><p>Wezwanie nr {Nr} z dnia {DataWystawienia}</p>', '', '', '', ''),
 (3, 1, 'E', 5, 60, 9999, 'Ostateczne wezwanie', 'Ostateczne wezwanie do zapłaty', '<p>{Platnik}</p><p>Ostatecznie wzywamy do zapłaty {WartoscRazem} zł:</p>{TabelaDokumentow}<p>Nr {Nr}, {DataWystawienia}</p>', '', '', '', ''),
 (4, 0, 'E', 9, 0, 9999, 'Nieaktywny', 'Szablon nieaktywny', '<p>{Platnik}</p>', '', '', '', ''),
 (5, 1, 'S', 1, 0, 9999, 'SMS przypomnienie', 'SMS', '{Platnik}: prosimy o zapłatę {WartoscRazem} zł. Wezwanie nr {Nr} z {DataWystawienia}, {Miasto}', '', '', '', '');
