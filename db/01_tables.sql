-- The portal's tables (MariaDB in place of SQL Server).

CREATE TABLE DepartmentMaster (
  DeptID INT PRIMARY KEY,
  DepartmentName VARCHAR(200) NOT NULL
);

CREATE TABLE RegionMaster (
  RegionCode VARCHAR(10) PRIMARY KEY,
  RegionName VARCHAR(100) NOT NULL
);

CREATE TABLE DistrictMaster (
  DistrictCode VARCHAR(10) PRIMARY KEY,
  DistrictName VARCHAR(100) NOT NULL,
  StateCode VARCHAR(10) NOT NULL,
  RegionCode VARCHAR(10) NOT NULL
);

CREATE TABLE StatusMaster (
  StatusID INT PRIMARY KEY,
  StatusName VARCHAR(100) NOT NULL
);

-- G2G (department, DC, call-centre, cell) users, their roles and home pages.
CREATE TABLE G2GUsers (
  UserID VARCHAR(50) PRIMARY KEY,
  Username VARCHAR(50) NOT NULL,
  FirstName VARCHAR(100),
  LastName VARCHAR(100),
  Email VARCHAR(200),
  HomePage VARCHAR(300),
  Roles VARCHAR(200),
  Role VARCHAR(50),
  Department INT,
  DeskType VARCHAR(50),
  DistrictCode VARCHAR(10),
  RegionCode VARCHAR(10)
);

-- The grievances: the grievance form's column list, with JKService's GrievanceType and Department,
-- and the status and dates that the dashboards read.
CREATE TABLE GrievanceDetails (
  AppID BIGINT AUTO_INCREMENT PRIMARY KEY,
  GrievanceType VARCHAR(50),
  Department VARCHAR(50),
  ApplicantName VARCHAR(200),
  Gender VARCHAR(20),
  MobileNo VARCHAR(20),
  EmailID VARCHAR(200),
  CitizenType VARCHAR(50),
  Address1 VARCHAR(300),
  Address2 VARCHAR(300),
  Country VARCHAR(50),
  OtherCountry VARCHAR(100),
  StateCode VARCHAR(10),
  DistrictCode VARCHAR(10),
  OtherDistrict VARCHAR(100),
  Constituency VARCHAR(50),
  Pincode VARCHAR(10),
  LodgedEarlier VARCHAR(10),
  GrievanceID VARCHAR(50),
  GrievanceDate VARCHAR(30),
  GrievanceMobile VARCHAR(20),
  GrievanceDetail TEXT,
  UploadedFile VARCHAR(500),
  JSONData LONGTEXT,
  CreatedBy VARCHAR(200),
  CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Age VARCHAR(20),
  Region VARCHAR(20),
  IsAnonymous VARCHAR(10),
  Jurisdiction VARCHAR(50),
  Status INT NOT NULL DEFAULT 1,
  LastUpdatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) AUTO_INCREMENT = 100001;

-- Department details saved by DeptRegistration.aspx (DepartmentName holds the department user's LoginID).
CREATE TABLE DeptRegistration (
  DeptRegID INT AUTO_INCREMENT PRIMARY KEY,
  HODName VARCHAR(200),
  MobileNo VARCHAR(20),
  NodalOfficerName VARCHAR(200),
  ContactInfo VARCHAR(300),
  EmailID VARCHAR(200),
  CreatedBy VARCHAR(50),
  CreatedOn DATETIME,
  DepartmentName VARCHAR(50) UNIQUE,
  Designation VARCHAR(200)
);
