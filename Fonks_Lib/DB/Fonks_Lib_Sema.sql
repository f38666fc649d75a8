-- Fonks_Lib'in SQL Server veritabanı (O3Y): SQLWorks ve Fonksiyonlar'ın okuyup yazdığı tablolar.
-- SQL Server stand-in'i (stubs/SqlServer) bunu yeni bir veritabanına yükler.

CREATE TABLE O3Y_Users_TBL (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    User_Name NVARCHAR(50),
    Password_ NVARCHAR(50),
    position NVARCHAR(10),
    Status_ NVARCHAR(50),
    LastSuccessEnterDateTime DATETIME,
    LastFailedLoginAttemptDatetime DATETIME
);

CREATE TABLE O3Y_UserLogs_TBL (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    LogDate DATETIME,
    IPNumber NVARCHAR(50),
    OSName NVARCHAR(300),
    UserName_ NVARCHAR(50),
    AppVersion NVARCHAR(20),
    LogResult NVARCHAR(50),
    MonitorRes NVARCHAR(20)
);

CREATE TABLE Teklifler_TBL (
    TeklifID INTEGER PRIMARY KEY AUTOINCREMENT,
    TeklifNo NVARCHAR(20),
    RevNo INT NOT NULL DEFAULT 0,
    IsemriNo INT
);

CREATE TABLE MalzemeTalepFormu_TBL (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    TalepKodu NVARCHAR(20)
);

CREATE TABLE Odalar_TBL (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    OdaNo NVARCHAR(10)
);

CREATE TABLE Ademo_EAd_TBL_RND (ID INTEGER PRIMARY KEY AUTOINCREMENT, AD NVARCHAR(30));
CREATE TABLE Ademo_KAd_TBL_RND (ID INTEGER PRIMARY KEY AUTOINCREMENT, AD NVARCHAR(30));
CREATE TABLE Ademo_Soyad_TBL_RND (ID INTEGER PRIMARY KEY AUTOINCREMENT, Soyad NVARCHAR(30));
CREATE TABLE Ademo_Adres_ilceler_TBL (ID INTEGER PRIMARY KEY AUTOINCREMENT, IlceAdi NVARCHAR(50));
CREATE TABLE Ademo_Unv_Bolumleri_TBL (UnvID INTEGER PRIMARY KEY AUTOINCREMENT, UnvAdi NVARCHAR(100), UnvBolumu NVARCHAR(100));

-- Teklifin bir sonraki revizyon numarası: son revizyonun bir fazlası, teklif yoksa 0.
CREATE FUNCTION dbo.TeklifinYeniRevNoGetir(@TeklifNo NVARCHAR(20)) RETURNS INT AS BEGIN
    RETURN (SELECT COALESCE(MAX(RevNo) + 1, 0) FROM Teklifler_TBL WHERE TeklifNo = @TeklifNo)
END;

-- Yeni iş emri numarası: verilmiş en büyük iş emri numarasının bir fazlası.
CREATE FUNCTION dbo.YeniIsemriNoGetir() RETURNS INT AS BEGIN
    RETURN (SELECT COALESCE(MAX(IsemriNo), 0) + 1 FROM Teklifler_TBL)
END;

INSERT INTO Ademo_EAd_TBL_RND (AD) VALUES ('Ahmet'), ('Mehmet'), ('Mustafa'), ('Ali'), ('Hasan');
INSERT INTO Ademo_KAd_TBL_RND (AD) VALUES ('Ayşe'), ('Fatma'), ('Zeynep'), ('Elif'), ('Emine');
INSERT INTO Ademo_Soyad_TBL_RND (Soyad) VALUES ('Yılmaz'), ('Kaya'), ('Demir'), ('Şahin'), ('Çelik');
INSERT INTO Ademo_Adres_ilceler_TBL (IlceAdi) VALUES ('Kadıköy'), ('Üsküdar'), ('Çankaya'), ('Konak'), ('Nilüfer');
INSERT INTO Ademo_Unv_Bolumleri_TBL (UnvAdi, UnvBolumu) VALUES
    ('İstanbul Üniversitesi', 'Hukuk'),
    ('Ankara Üniversitesi', 'Tıp'),
    ('Ege Üniversitesi', 'Ziraat Mühendisliği'),
    ('Orta Doğu Teknik Üniversitesi', 'Bilgisayar Mühendisliği');
