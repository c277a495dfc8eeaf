-- The product's own ACA tables and company view, created in every company database and in the
-- GP system database (which holds the aggregated ALE groups).
CREATE TABLE GS_AcaEligibilitySettings ([Name] nvarchar(50) NOT NULL, [Value] nvarchar(100) NULL)
GO
CREATE TABLE GS_AcaHistoricalDefaultCosts ([Code] nvarchar(31) NOT NULL, [Start] datetime NOT NULL, [End] datetime NOT NULL, [EmployeeCost] decimal(19,5) NOT NULL)
GO
CREATE TABLE GS_AcaMeasurementGroups ([GroupID] int IDENTITY(1,1) PRIMARY KEY, [GroupName] nvarchar(100) NOT NULL)
GO
CREATE TABLE GS_AcaMeasurementGroupValues ([GroupID] int NOT NULL, [ValueType] nvarchar(10) NOT NULL, [Value] nvarchar(50) NOT NULL)
GO
CREATE TABLE GS_AcaAggGroups ([AggGroupID] int IDENTITY(1,1) PRIMARY KEY, [Name] nvarchar(100) NOT NULL)
GO
CREATE TABLE GS_AcaAggGroupCompanies ([AggGroupID] int NOT NULL, [CompanyID] nvarchar(5) NOT NULL, [CompanyName] nvarchar(65) NULL, [EIN] nvarchar(15) NULL)
GO
CREATE VIEW GSCompanyView AS SELECT c.INTERID, c.CMPNYNAM, c.STATE, c.ZIPCODE, c.TAXREGTN FROM DYNAMICS..SY01500 c WHERE c.INTERID = DB_NAME()
GO
