-- The grievance form and JKService: masters, OTPs sent to citizens, lodging a grievance.

CREATE TABLE IF NOT EXISTS GrievanceTypeMaster (
  GrievanceID INT PRIMARY KEY,
  GrievanceName VARCHAR(200) NOT NULL
);
INSERT IGNORE INTO GrievanceTypeMaster (GrievanceID, GrievanceName) VALUES
  (1, 'Service Delivery'), (2, 'Corruption'), (3, 'Delay in Service'), (4, 'Staff Behaviour'), (5, 'Others');

CREATE TABLE StateMaster (
  StateCode VARCHAR(10) PRIMARY KEY,
  StateName VARCHAR(100) NOT NULL
);
INSERT INTO StateMaster (StateCode, StateName) VALUES ('01', 'Jammu and Kashmir'), ('02', 'Ladakh');

CREATE TABLE BlockMaster (
  BlockCode VARCHAR(10) PRIMARY KEY,
  BlockName VARCHAR(100) NOT NULL,
  DistrictCode VARCHAR(10) NOT NULL
);
INSERT INTO BlockMaster (BlockCode, BlockName, DistrictCode) VALUES
  ('101', 'Bishnah', '1'), ('102', 'Marh', '1'), ('103', 'Hiranagar', '2'), ('401', 'Harwan', '4'), ('402', 'Khanmoh', '4');

CREATE TABLE PanchayatMaster (
  PanchayatCode VARCHAR(10) PRIMARY KEY,
  PanchayatName VARCHAR(100) NOT NULL,
  BlockCode VARCHAR(10) NOT NULL
);
INSERT INTO PanchayatMaster (PanchayatCode, PanchayatName, BlockCode) VALUES
  ('10101', 'Arnia', '101'), ('10102', 'Kotli Shah Doulat', '101'), ('10201', 'Marh Khas', '102'), ('40101', 'Dara', '401');

CREATE TABLE ConstituencyMaster (
  ConstituencyID VARCHAR(10) PRIMARY KEY,
  ConstituencyName VARCHAR(100) NOT NULL
);
INSERT INTO ConstituencyMaster (ConstituencyID, ConstituencyName) VALUES
  ('1', 'Jammu East'), ('2', 'Jammu West'), ('3', 'Kathua'), ('4', 'Amirakadal'), ('5', 'Anantnag');

-- Each OTP sent to a mobile number; the latest one is the one that counts.
CREATE TABLE OTPInfo (
  OTPInfoID INT AUTO_INCREMENT PRIMARY KEY,
  MobileNo VARCHAR(20) NOT NULL,
  OTPCode VARCHAR(10) NOT NULL,
  SMSID VARCHAR(20),
  CreatedOn DATETIME,
  CreatedBy VARCHAR(200)
);

DELIMITER //

CREATE PROCEDURE GetGrievanceTypesSP()
BEGIN
  SELECT GrievanceID, GrievanceName FROM GrievanceTypeMaster ORDER BY GrievanceID;
END //

CREATE PROCEDURE BindDeptSP(IN Prefix VARCHAR(200))
BEGIN
  SELECT DeptID, DepartmentName FROM DepartmentMaster WHERE DepartmentName LIKE CONCAT('%', IFNULL(Prefix, ''), '%') ORDER BY DepartmentName;
END //

CREATE PROCEDURE GetDeptUserDistrictCodeSP(IN LoginID VARCHAR(50))
BEGIN
  SELECT IFNULL((SELECT u.DistrictCode FROM G2GUsers u WHERE u.UserID = LoginID), '') AS DistrictCode;
END //

CREATE PROCEDURE GetConstituencySP()
BEGIN
  SELECT ConstituencyID, ConstituencyName FROM ConstituencyMaster ORDER BY ConstituencyName;
END //

CREATE PROCEDURE GetStateSP()
BEGIN
  SELECT StateCode, StateName FROM StateMaster ORDER BY StateName;
END //

CREATE PROCEDURE GetDistrictSP(IN StateCode VARCHAR(10))
BEGIN
  SELECT d.DistrictCode, d.DistrictName FROM DistrictMaster d WHERE d.StateCode = StateCode ORDER BY d.DistrictName;
END //

CREATE PROCEDURE GetBlockSP(IN DistrictCode VARCHAR(10))
BEGIN
  SELECT b.BlockCode, b.BlockName FROM BlockMaster b WHERE b.DistrictCode = DistrictCode ORDER BY b.BlockName;
END //

CREATE PROCEDURE GetPanchayatSP(IN SubDistrictCode VARCHAR(10))
BEGIN
  SELECT p.PanchayatCode, p.PanchayatName FROM PanchayatMaster p WHERE p.BlockCode = SubDistrictCode ORDER BY p.PanchayatName;
END //

CREATE PROCEDURE InsertOTPInfoSP(IN MobileNo VARCHAR(20), IN OTPCode VARCHAR(10), IN SMSID VARCHAR(20), IN CreatedOn DATETIME, IN CreatedBy VARCHAR(200))
BEGIN
  INSERT INTO OTPInfo (MobileNo, OTPCode, SMSID, CreatedOn, CreatedBy) VALUES (MobileNo, OTPCode, SMSID, CreatedOn, CreatedBy);
END //

-- A row only when the entered OTP is the latest one sent to the number.
CREATE PROCEDURE ValidateOTPInfoSP(IN MobileNo VARCHAR(20), IN OTPEntered VARCHAR(10))
BEGIN
  SELECT o.MobileNo, o.SMSID FROM OTPInfo o
  WHERE o.OTPInfoID = (SELECT MAX(l.OTPInfoID) FROM OTPInfo l WHERE l.MobileNo = MobileNo) AND o.OTPCode = OTPEntered;
END //

CREATE PROCEDURE InsertGrievanceSP(IN GrievanceType VARCHAR(50), IN Department VARCHAR(50), IN ApplicantName VARCHAR(200),
  IN Gender VARCHAR(20), IN MobileNo VARCHAR(20), IN EmailID VARCHAR(200), IN CitizenType VARCHAR(50), IN Address1 VARCHAR(300),
  IN Address2 VARCHAR(300), IN Country VARCHAR(50), IN OtherCountry VARCHAR(100), IN StateCode VARCHAR(10), IN DistrictCode VARCHAR(10),
  IN OtherDistrict VARCHAR(100), IN Constituency VARCHAR(50), IN Pincode VARCHAR(10), IN LodgedEarlier VARCHAR(10),
  IN GrievanceID VARCHAR(50), IN GrievanceDate VARCHAR(30), IN GrievanceMobile VARCHAR(20), IN GrievanceDetail TEXT,
  IN UploadedFile VARCHAR(500), IN JSONData LONGTEXT, IN CreatedBy VARCHAR(200), IN CreatedOn DATETIME, IN Age VARCHAR(20),
  IN Region VARCHAR(20), IN IsAnonymous VARCHAR(10), IN Jurisdiction VARCHAR(50))
BEGIN
  INSERT INTO GrievanceDetails (GrievanceType, Department, ApplicantName, Gender, MobileNo, EmailID, CitizenType, Address1, Address2,
    Country, OtherCountry, StateCode, DistrictCode, OtherDistrict, Constituency, Pincode, LodgedEarlier, GrievanceID, GrievanceDate,
    GrievanceMobile, GrievanceDetail, UploadedFile, JSONData, CreatedBy, CreatedOn, Age, Region, IsAnonymous, Jurisdiction)
  VALUES (GrievanceType, Department, ApplicantName, Gender, MobileNo, EmailID, CitizenType, Address1, Address2,
    Country, OtherCountry, StateCode, DistrictCode, OtherDistrict, Constituency, Pincode, LodgedEarlier, GrievanceID, GrievanceDate,
    GrievanceMobile, GrievanceDetail, UploadedFile, JSONData, CreatedBy, IFNULL(CreatedOn, NOW()), Age, Region, IsAnonymous, Jurisdiction);
  SELECT '1' AS Result, LAST_INSERT_ID() AS AppID, MobileNo AS Mobile, ApplicantName;
END //

DELIMITER ;
