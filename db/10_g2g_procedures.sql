-- Procedures of the sign-in and the G2G department screens.
DELIMITER //

CREATE PROCEDURE GetUserDataSP(IN UserID VARCHAR(50), IN UserType VARCHAR(10))
BEGIN
  SELECT u.UserID, u.Username, u.FirstName, u.LastName, u.HomePage, u.Email FROM G2GUsers u WHERE u.UserID = UserID;
  SELECT u.Roles FROM G2GUsers u WHERE u.UserID = UserID;
END //

CREATE PROCEDURE GetG2GDetailSP(IN LoginID VARCHAR(50))
BEGIN
  SELECT u.UserID AS LoginID, CONCAT(u.FirstName, ' ', u.LastName) AS FullName, u.Role, u.Department, u.DeskType
  FROM G2GUsers u WHERE u.UserID = LoginID;
END //

-- The grievances a user may see: all for the clerk and the admin, else those of the user's department.
CREATE FUNCTION UserDepartment(LoginID VARCHAR(50)) RETURNS VARCHAR(50) READS SQL DATA
BEGIN
  RETURN (SELECT IF(u.Department = 0, '', CAST(u.Department AS CHAR)) FROM G2GUsers u WHERE u.UserID = LoginID);
END //

CREATE PROCEDURE GetDeptProfileDataSP()
BEGIN
  SELECT DepartmentName AS `Department`, HODName AS `HOD Name`, Designation, MobileNo AS `Mobile No`,
         NodalOfficerName AS `Nodal Officer Name`, EmailID AS `Email ID`, ContactInfo AS `Contact Info`
  FROM DeptRegistration ORDER BY DepartmentName;
END //

CREATE PROCEDURE GetDeptDetailsSP(IN LoginID VARCHAR(50))
BEGIN
  SELECT HODName, MobileNo, NodalOfficerName, ContactInfo, EmailID, Designation FROM DeptRegistration WHERE DepartmentName = LoginID;
END //

CREATE PROCEDURE DeptRegistrationSP(IN HODName VARCHAR(200), IN MobileNo VARCHAR(20), IN NodalOfficerName VARCHAR(200),
  IN ContactInfo VARCHAR(300), IN EmailID VARCHAR(200), IN CreatedBy VARCHAR(50), IN CreatedOn DATETIME,
  IN DepartmentName VARCHAR(50), IN Designation VARCHAR(200))
BEGIN
  INSERT INTO DeptRegistration (HODName, MobileNo, NodalOfficerName, ContactInfo, EmailID, CreatedBy, CreatedOn, DepartmentName, Designation)
  VALUES (HODName, MobileNo, NodalOfficerName, ContactInfo, EmailID, CreatedBy, CreatedOn, DepartmentName, Designation)
  ON DUPLICATE KEY UPDATE HODName = VALUES(HODName), MobileNo = VALUES(MobileNo), NodalOfficerName = VALUES(NodalOfficerName),
    ContactInfo = VALUES(ContactInfo), EmailID = VALUES(EmailID), CreatedOn = VALUES(CreatedOn), Designation = VALUES(Designation);
END //

CREATE PROCEDURE GetDeptGrievanceSummarySP(IN LoginID VARCHAR(50), IN FromDate VARCHAR(30), IN ToDate VARCHAR(30), IN Department VARCHAR(50))
BEGIN
  DECLARE UserDept VARCHAR(50) DEFAULT IFNULL(UserDepartment(LoginID), '');
  SELECT d.DeptID, d.DepartmentName AS `Department`, COUNT(g.AppID) AS `Total`,
         COUNT(IF(g.Status IN (1, 2, 3), 1, NULL)) AS `Pending`,
         COUNT(IF(g.Status = 4, 1, NULL)) AS `Disposed`,
         COUNT(IF(g.Status = 5, 1, NULL)) AS `Rejected`
  FROM DepartmentMaster d JOIN GrievanceDetails g ON g.Department = d.DeptID
  WHERE (UserDept = '' OR g.Department = UserDept)
    AND (IFNULL(Department, '') = '' OR g.Department = Department)
    AND (IFNULL(FromDate, '') = '' OR DATE(g.CreatedOn) >= FromDate)
    AND (IFNULL(ToDate, '') = '' OR DATE(g.CreatedOn) <= ToDate)
  GROUP BY d.DeptID, d.DepartmentName ORDER BY d.DepartmentName;
END //

-- The grievances of one department (its ID or name) in one status: Pending, Disposed, Rejected or Total.
CREATE PROCEDURE GetDeptSummaryDataBasedOnDeptNameSP(IN Department VARCHAR(200), IN Status VARCHAR(30))
BEGIN
  SELECT g.AppID, g.ApplicantName, g.MobileNo, d.DepartmentName AS Department, s.StatusName AS Status,
         g.GrievanceDetail, DATE_FORMAT(g.CreatedOn, '%d/%m/%Y') AS CreatedOn
  FROM GrievanceDetails g JOIN DepartmentMaster d ON d.DeptID = g.Department JOIN StatusMaster s ON s.StatusID = g.Status
  WHERE (CAST(d.DeptID AS CHAR) = Department OR d.DepartmentName = Department)
    AND (Status = 'Total' OR (Status = 'Pending' AND g.Status IN (1, 2, 3))
         OR (Status = 'Disposed' AND g.Status = 4) OR (Status = 'Rejected' AND g.Status = 5) OR s.StatusName = Status)
  ORDER BY g.AppID;
END //

-- The dashboard rows: twelve columns, the AppID second and the status sixth, as G2GDeptDashboard reads them.
CREATE PROCEDURE SearchGrievanceDataByClerkSP(IN AppID VARCHAR(20), IN FromDate VARCHAR(30), IN ToDate VARCHAR(30),
  IN LoginID VARCHAR(50), IN Status VARCHAR(30), IN Department VARCHAR(50))
BEGIN
  DECLARE UserDept VARCHAR(50) DEFAULT IFNULL(UserDepartment(LoginID), '');
  SELECT g.AppID AS `ID`, g.AppID AS `Application ID`, g.ApplicantName AS `Applicant Name`, g.MobileNo AS `Mobile No`,
         d.DepartmentName AS `Department`, s.StatusName AS `Status`, g.GrievanceType AS `Grievance Type`,
         IFNULL(dm.DistrictName, g.OtherDistrict) AS `District`, g.GrievanceDetail AS `Grievance Detail`,
         DATE_FORMAT(g.CreatedOn, '%d/%m/%Y') AS `Submitted On`, g.UploadedFile AS `Document`,
         DATE_FORMAT(g.LastUpdatedOn, '%d/%m/%Y') AS `Last Updated`
  FROM GrievanceDetails g LEFT JOIN DepartmentMaster d ON d.DeptID = g.Department
    JOIN StatusMaster s ON s.StatusID = g.Status LEFT JOIN DistrictMaster dm ON dm.DistrictCode = g.DistrictCode
  WHERE (UserDept = '' OR g.Department = UserDept)
    AND (IFNULL(AppID, '') = '' OR g.AppID = AppID)
    AND (IFNULL(Status, '') = '' OR g.Status = Status)
    AND (IFNULL(Department, '') = '' OR g.Department = Department)
    AND (IFNULL(FromDate, '') = '' OR DATE(g.CreatedOn) >= FromDate)
    AND (IFNULL(ToDate, '') = '' OR DATE(g.CreatedOn) <= ToDate)
  ORDER BY g.AppID DESC;
END //

CREATE PROCEDURE GetG2GDashboardSP(IN LoginID VARCHAR(50), IN Department INT)
BEGIN
  CALL SearchGrievanceDataByClerkSP('', '', '', LoginID, '', IF(Department = 0, '', CAST(Department AS CHAR)));
END //

CREATE PROCEDURE CountApplicationNoSP(IN LoginID VARCHAR(50))
BEGIN
  DECLARE UserDept VARCHAR(50) DEFAULT IFNULL(UserDepartment(LoginID), '');
  SELECT COUNT(*) AS `Total Applications`, COUNT(IF(Status IN (1, 2, 3), 1, NULL)) AS `Open Applications`,
         COUNT(IF(Status = 4, 1, NULL)) AS `Close  Applications`, COUNT(IF(Status = 5, 1, NULL)) AS `Rejected Applications`
  FROM GrievanceDetails WHERE UserDept = '' OR Department = UserDept;
END //

CREATE PROCEDURE GetGrievnceDeptDataSP()
BEGIN
  SELECT DeptID, DepartmentName FROM DepartmentMaster ORDER BY DepartmentName;
END //

-- The sub-users of the DC of a district (DeptID: the district code).
CREATE PROCEDURE GetDC_SubUserDataSP(IN DeptID VARCHAR(50))
BEGIN
  SELECT u.UserID AS `Login ID`, CONCAT(u.FirstName, ' ', u.LastName) AS `Name`, d.DepartmentName AS `Department`,
         dm.DistrictName AS `District`, u.Email
  FROM G2GUsers u LEFT JOIN DepartmentMaster d ON d.DeptID = u.Department LEFT JOIN DistrictMaster dm ON dm.DistrictCode = u.DistrictCode
  WHERE u.Role = 'DCSubUser' AND u.DistrictCode = DeptID;
END //

-- The DCs, one per J&K district (DeptID: the district code), then the user's region.
CREATE PROCEDURE BindDept_DCUserSP(IN LoginID VARCHAR(50))
BEGIN
  SELECT d.DistrictCode AS DeptID, CONCAT('DC ', d.DistrictName) AS DepartmentName FROM DistrictMaster d
  WHERE d.StateCode = '01' ORDER BY d.DistrictName;
  SELECT IFNULL((SELECT u.RegionCode FROM G2GUsers u WHERE u.UserID = LoginID), '0') AS RegionCode;
END //

CREATE PROCEDURE GetJKDistrictSP(IN RegionCode VARCHAR(10))
BEGIN
  SELECT d.DistrictCode AS DISTRICTCODE, d.DistrictName AS DISTRICTNAME FROM DistrictMaster d
  WHERE d.StateCode = '01' AND (IFNULL(RegionCode, '') = '' OR d.RegionCode = RegionCode) ORDER BY d.DistrictName;
END //

DELIMITER ;
