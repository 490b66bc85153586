-- Schema and countries of the local database DaldeVia.sdf (SQLite here); the build creates the file beside the program.
CREATE TABLE Items (
    Barcode NVARCHAR(50) NOT NULL,
    BarcodeFormat NVARCHAR(20) NOT NULL,
    CompanyName NVARCHAR(100),
    ItemName NVARCHAR(255),
    AuthorName NVARCHAR(255),
    AUrl NVARCHAR(500),
    AImage NVARCHAR(500),
    ItemTypeId INT,
    OwnerId INT,
    UpdateDateTime DATETIME,
    SyncDateTime DATETIME,
    PRIMARY KEY (Barcode, BarcodeFormat)
);

CREATE TABLE Prices (
    PriceId INTEGER PRIMARY KEY AUTOINCREMENT,
    Barcode NVARCHAR(50) NOT NULL,
    BarcodeFormat NVARCHAR(20) NOT NULL,
    VendorId INT,
    Price FLOAT,
    PurchaseUrl NVARCHAR(500),
    CountryISO NVARCHAR(4),
    OwnerId INT,
    UpdateDateTime DATETIME,
    SyncDateTime DATETIME
);

CREATE TABLE Vendors (
    VendorId INTEGER PRIMARY KEY AUTOINCREMENT,
    VendorName NVARCHAR(100),
    Address NVARCHAR(255),
    City NVARCHAR(100),
    State NVARCHAR(100),
    CountryISO NVARCHAR(4),
    OwnerId INT,
    UpdateDateTime DATETIME,
    SyncDateTime DATETIME
);

CREATE TABLE Companies (
    CompanyCode INT PRIMARY KEY,
    CompanyName NVARCHAR(100),
    OwnerId INT,
    UpdateDateTime DATETIME,
    SyncDateTime DATETIME
);

CREATE TABLE Countries (
    CountryISO NVARCHAR(4) PRIMARY KEY,
    CountryName NVARCHAR(100),
    Currency NVARCHAR(3),
    EANFrom INT,
    EANTo INT
);

-- GS1 prefixes (first three digits of an EAN/UPC code) of each country.
INSERT INTO Countries VALUES ('US', 'United States', 'USD', 0, 139);
INSERT INTO Countries VALUES ('FR', 'France', 'EUR', 300, 379);
INSERT INTO Countries VALUES ('DE', 'Germany', 'EUR', 400, 440);
INSERT INTO Countries VALUES ('GB', 'United Kingdom', 'GBP', 500, 509);
INSERT INTO Countries VALUES ('BE', 'Belgium', 'EUR', 540, 549);
INSERT INTO Countries VALUES ('SE', 'Sweden', 'SEK', 730, 739);
INSERT INTO Countries VALUES ('CH', 'Switzerland', 'CHF', 760, 769);
INSERT INTO Countries VALUES ('IT', 'Italy', 'EUR', 800, 839);
INSERT INTO Countries VALUES ('ES', 'Spain', 'EUR', 840, 849);
INSERT INTO Countries VALUES ('NL', 'Netherlands', 'EUR', 870, 879);
INSERT INTO Countries VALUES ('AT', 'Austria', 'EUR', 900, 919);
INSERT INTO Countries VALUES ('ISBN', 'Books (ISBN)', '', 978, 979);
