-- MIS reports (Grievances/G2GV2/MISReports.aspx): the report definitions, their layout and sections, and their sources.

-- A report: its source (a view, or a procedure when IsStoredProcedure = '1') and the roles (comma list) that may see it.
CREATE TABLE ReportMasterTb (
  ReportID INT PRIMARY KEY,
  ReportName VARCHAR(200) NOT NULL,
  SourceView VARCHAR(200) NOT NULL,
  DateFilterColumn VARCHAR(100),
  AdditionalHeading VARCHAR(300),
  IsFunction CHAR(1) NOT NULL DEFAULT 'N',
  IsRealTime TINYINT(1) NOT NULL DEFAULT 1,
  IsStoredProcedure CHAR(1) NOT NULL DEFAULT '0',
  Roles VARCHAR(200) NOT NULL,
  Value1 VARCHAR(100), Value2 VARCHAR(100), Value3 VARCHAR(100), Value4 VARCHAR(100), Value5 VARCHAR(100),
  Value6 VARCHAR(100), Value7 VARCHAR(100), Value8 VARCHAR(100), Value9 VARCHAR(100), Value10 VARCHAR(100),
  Value11 VARCHAR(100), Value12 VARCHAR(100), Value13 VARCHAR(100), Value14 VARCHAR(100), Value15 VARCHAR(100),
  IsActive TINYINT NOT NULL DEFAULT 1
);

-- The rows of a report's page: up to five sections each, with their widths (px); Height (px) of the first row is the sections' height.
CREATE TABLE ReportLayoutTb (
  ReportID INT NOT NULL,
  RowNo INT NOT NULL,
  Height INT NOT NULL,
  Section1 VARCHAR(10), SectionWidth1 INT, Section2 VARCHAR(10), SectionWidth2 INT, Section3 VARCHAR(10), SectionWidth3 INT,
  Section4 VARCHAR(10), SectionWidth4 INT, Section5 VARCHAR(10), SectionWidth5 INT,
  IsActive TINYINT NOT NULL DEFAULT 1,
  PRIMARY KEY (ReportID, RowNo)
);

-- A section: a grid of the report's data, or a bar chart of its ValueColumn by its ArgumentColumn.
CREATE TABLE ReportSectionMastertb (
  ReportID INT NOT NULL,
  SectionID VARCHAR(10) NOT NULL,
  SectionName VARCHAR(200) NOT NULL,
  SectionType VARCHAR(10) NOT NULL,
  ArgumentColumn VARCHAR(100),
  ValueColumn VARCHAR(100),
  IsActive TINYINT NOT NULL DEFAULT 1,
  PRIMARY KEY (ReportID, SectionID)
);

-- A condition added to a view report's query for a user and menu.
CREATE TABLE ReportFilterTb (
  FilterID INT AUTO_INCREMENT PRIMARY KEY,
  UserID VARCHAR(50) NOT NULL,
  MenuID VARCHAR(50) NOT NULL,
  ReportID INT NOT NULL,
  FilterCondition VARCHAR(500),
  IsActive TINYINT NOT NULL DEFAULT 1
);

CREATE VIEW vwMISReportOptions AS SELECT r.ReportID AS OptionID, r.ReportName AS OptionName FROM ReportMasterTb r WHERE r.IsActive = 1;

-- Report 1's source: each grievance with its department, district and status names, and the day it came in.
CREATE VIEW vwMISGrievanceRegister AS
SELECT g.AppID AS `Application ID`, g.ApplicantName AS `Applicant`, d.DepartmentName AS `Department`, dm.DistrictName AS `District`,
       s.StatusName AS `Status`, DATE(g.CreatedOn) AS ReceivedOn
FROM GrievanceDetails g LEFT JOIN DepartmentMaster d ON d.DeptID = g.Department
  LEFT JOIN DistrictMaster dm ON dm.DistrictCode = g.DistrictCode LEFT JOIN StatusMaster s ON s.StatusID = g.Status;

DELIMITER //

CREATE PROCEDURE GetMISReportIDSP(IN Role VARCHAR(50), IN LoginID VARCHAR(50))
BEGIN
  SELECT r.ReportID, r.ReportName FROM ReportMasterTb r WHERE r.IsActive = 1 AND FIND_IN_SET(Role, r.Roles) ORDER BY r.ReportID;
END //

-- Report 2's source: the grievances of each department that came in between the dates, by status; District '0' is all districts.
CREATE PROCEDURE MISDeptGrievanceStatusSP(IN FromDate VARCHAR(30), IN ToDate VARCHAR(30), IN CreatedBy VARCHAR(200), IN ReportID VARCHAR(10), IN District VARCHAR(10))
BEGIN
  SELECT d.DepartmentName AS `Department`,
         COUNT(IF(g.Status = 1, 1, NULL)) AS `Submitted`,
         COUNT(IF(g.Status = 2, 1, NULL)) AS `Forwarded to Admin1`,
         COUNT(IF(g.Status = 3, 1, NULL)) AS `Sent back to CHT`,
         COUNT(IF(g.Status = 4, 1, NULL)) AS `Disposed`,
         COUNT(IF(g.Status = 5, 1, NULL)) AS `Rejected`,
         COUNT(g.AppID) AS `Total`
  FROM GrievanceDetails g JOIN DepartmentMaster d ON d.DeptID = g.Department
  WHERE DATE(g.CreatedOn) BETWEEN FromDate AND ToDate AND (District = '0' OR g.DistrictCode = District)
  GROUP BY d.DeptID, d.DepartmentName ORDER BY d.DepartmentName;
END //

DELIMITER ;

INSERT INTO ReportMasterTb (ReportID, ReportName, SourceView, DateFilterColumn, AdditionalHeading, IsStoredProcedure, Roles) VALUES
  (1, 'Grievance Register', 'vwMISGrievanceRegister', 'ReceivedOn', 'Grievances received in the period', '0', 'Admin,Clerk'),
  (2, 'Department-wise Grievance Status', 'MISDeptGrievanceStatusSP', 'CreatedOn', 'Grievances by department and status', '1', 'Admin,Clerk,DeptUser,AS');

INSERT INTO ReportLayoutTb (ReportID, RowNo, Height, Section1, SectionWidth1, Section2, SectionWidth2) VALUES
  (1, 1, 400, '1', 1000, NULL, NULL),
  (2, 1, 300, '1', 500, '2', 700);

INSERT INTO ReportSectionMastertb (ReportID, SectionID, SectionName, SectionType, ArgumentColumn, ValueColumn) VALUES
  (1, '1', 'Grievances received', 'Grid', NULL, NULL),
  (2, '1', 'Grievances by department', 'Chart', 'Department', 'Total'),
  (2, '2', 'Status by department', 'Grid', NULL, NULL);
