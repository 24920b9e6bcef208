CREATE SCHEMA dbo;
CREATE TABLE dbo."Customers" ("Id" int PRIMARY KEY, "Name" varchar(50) NOT NULL);
CREATE TABLE dbo."Products" ("ID" int PRIMARY KEY, "Name" varchar(50) NOT NULL, "CustomerID" int NOT NULL,
    CONSTRAINT "FK_Products_Customers" FOREIGN KEY ("CustomerID") REFERENCES dbo."Customers" ("Id"));
