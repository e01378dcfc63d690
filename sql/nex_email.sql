-- Own tables of the program: message templates and the messages created from them.
-- Run once on the accounting database (the one set in Ustawienia -> Serwer SQL).

CREATE TABLE nex_email_szablony (
    sz_id numeric(18,0) NOT NULL PRIMARY KEY,
    sz_status bit NULL,
    sz_typ nvarchar(10) NULL,
    sz_priorytet int NULL,
    sz_dni int NULL,
    sz_dnido int NULL,
    sz_nazwa nvarchar(200) NULL,
    sz_temat nvarchar(500) NULL,
    sz_wiadomosc nvarchar(max) NULL,
    sz_inne1 nvarchar(200) NULL,
    sz_inne2 nvarchar(200) NULL,
    sz_inne3 nvarchar(200) NULL,
    sz_inne4 nvarchar(200) NULL
);

CREATE TABLE nex_email_wiadomosci (
    wia_id numeric(18,0) NOT NULL PRIMARY KEY,
    wia_typ nvarchar(10) NULL,
    wia_status nvarchar(1) NULL,
    wia_dataUtworzenia datetime NULL,
    wia_dataWyslania datetime NULL,
    wia_IloscProb int NULL,
    wia_nazwa nvarchar(500) NULL,
    wia_miasto nvarchar(200) NULL,
    wia_ulica nvarchar(200) NULL,
    wia_email nvarchar(500) NULL,
    wia_tel nvarchar(100) NULL,
    wia_temat nvarchar(500) NULL,
    wia_wiadomosc nvarchar(max) NULL,
    wia_dokumenty nvarchar(max) NULL,
    wia_doZaplaty nvarchar(50) NULL,
    wia_inne1 nvarchar(200) NULL,
    wia_inne2 nvarchar(200) NULL,
    wia_inne3 nvarchar(200) NULL,
    wia_inne4 nvarchar(200) NULL,
    wia_idWiadomosci nvarchar(100) NULL
);
