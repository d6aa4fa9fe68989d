-- RevenueServiceUK: its masters (states, Uttarakhand districts, blocks, panchayats, villages, forest divisions, services),
-- the tables of its applications (the column list of each operation) and their procedures.

INSERT IGNORE INTO StateMaster (StateCode, StateName) VALUES
  ('01', 'Jammu and Kashmir'), ('05', 'Uttarakhand'), ('07', 'Delhi'), ('09', 'Uttar Pradesh');

INSERT INTO DistrictMaster (DistrictCode, DistrictName, StateCode, RegionCode) VALUES
  ('060', 'Dehradun', '05', 'UK'), ('066', 'Nainital', '05', 'UK'), ('068', 'Haridwar', '05', 'UK');

CREATE TABLE UKBlockMaster (
  BlockCode VARCHAR(10) PRIMARY KEY,
  BlockName VARCHAR(100) NOT NULL,
  DistrictCode VARCHAR(10) NOT NULL
);
INSERT INTO UKBlockMaster (BlockCode, BlockName, DistrictCode) VALUES
  ('0601', 'Doiwala', '060'), ('0602', 'Raipur', '060'), ('0603', 'Vikasnagar', '060'),
  ('0661', 'Haldwani', '066'), ('0681', 'Roorkee', '068');

CREATE TABLE UKPanchayatMaster (
  PanchayatCode VARCHAR(10) PRIMARY KEY,
  PanchayatName VARCHAR(100) NOT NULL,
  BlockCode VARCHAR(10) NOT NULL
);
INSERT INTO UKPanchayatMaster (PanchayatCode, PanchayatName, BlockCode) VALUES
  ('060101', 'Bhaniyawala', '0601'), ('060102', 'Markhamgrant', '0601'), ('060201', 'Maldevta', '0602'), ('066101', 'Kathghariya', '0661');

CREATE TABLE UKVillageMaster (
  VillageCode VARCHAR(10) PRIMARY KEY,
  VillageName VARCHAR(100) NOT NULL,
  SubDistrictCode VARCHAR(10) NOT NULL
);
INSERT INTO UKVillageMaster (VillageCode, VillageName, SubDistrictCode) VALUES
  ('06010101', 'Bhaniyawala', '0601'), ('06010102', 'Jolly Grant', '0601'), ('06020101', 'Maldevta', '0602');

CREATE TABLE ForestDivisionMaster (
  DivisionCode VARCHAR(10) PRIMARY KEY,
  DivisionName VARCHAR(100) NOT NULL
);
INSERT INTO ForestDivisionMaster (DivisionCode, DivisionName) VALUES
  ('D01', 'Dehradun Forest Division'), ('D02', 'Mussoorie Forest Division'), ('D03', 'Nainital Forest Division');

-- The services of the portal (their IDs as the confirmation mails name them).
CREATE TABLE UKServiceMaster (
  SvcID INT PRIMARY KEY,
  SvcName VARCHAR(200) NOT NULL
);
INSERT INTO UKServiceMaster (SvcID, SvcName) VALUES
  (415, 'Income Certificate'), (464, 'Trekking Entrance Permit'), (465, 'Angling Permit'), (466, 'Contractor Registration'),
  (467, 'Character Certificate'), (505, 'Cast Certificate'), (506, 'Resident Certificate'), (2503, 'Saw Mill Licence'),
  (2504, 'NOC For Building Near Reserve Forest'), (2511, 'Birth Certificate'), (2512, 'Death Certificate'),
  (2513, 'Disability Pension'), (2514, 'Disaster Compensation'), (2515, 'Solvency Certificate'), (2516, 'Uttrajivi Certificate');

-- The application IDs, one series for all the services.
CREATE SEQUENCE ApplicationIDSeq START WITH 2600001;

-- The applications: each table has the AppID and the columns of its operation's list.
CREATE TABLE TrackingForm (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, Division TEXT, Area TEXT, FromDate TEXT, ToDate TEXT, FullName TEXT, FatherSpouseName TEXT,
  Gender TEXT, Age TEXT, MobileNo TEXT, EmergencyNo TEXT, IDProof TEXT, IDProofDetail TEXT, Nationality TEXT,
  EmailID TEXT, TrackingFee TEXT, JSONData LONGTEXT, CreatedBy TEXT, TrackerDetailXML TEXT, HeirsDXML TEXT, TOCode TEXT,
  CircleCode TEXT, RangeCode TEXT, FDivisioncode TEXT
);

CREATE TABLE UKIncomeCertificate (
  AppID BIGINT PRIMARY KEY,
  AadhaarNumber TEXT, FullName TEXT, FHName TEXT, MotherName TEXT, Gender TEXT, MobileNo TEXT, EmailId TEXT,
  Occupation TEXT, MonthlyIncome TEXT, IncomeInWords TEXT, Address1 TEXT, Address2 TEXT, IState TEXT, IDistrict TEXT,
  IBlock TEXT, IPanchayat TEXT, Pincode TEXT, ProfileID TEXT, CreatedBy TEXT
);

CREATE TABLE UttrajiviCertificate (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, ApplicantName TEXT, FatherName TEXT, MotherName TEXT, Gender TEXT, AadhaarNo TEXT,
  MobileNo TEXT, DOB TEXT, Relation TEXT, EmailID TEXT, Area TEXT, FullAddress1 TEXT, FullAddress2 TEXT,
  RoadStreetName TEXT, Landmark TEXT, Locality TEXT, State TEXT, District TEXT, Block TEXT, Panchayat TEXT,
  Pincode TEXT, DeceasedName TEXT, DeceasedFatherName TEXT, PlaceOfDeath TEXT, DeceasedGender TEXT, CreatedBy TEXT,
  DeceasedDeathDate TEXT, DeceasedMobileNo TEXT, DeceasedArea TEXT, DeceasedState TEXT, DeceasedDistrict TEXT,
  DeceasedBlock TEXT, DeceasedPanchayat TEXT, DeceasedPincode TEXT, Image LONGTEXT, JSONData LONGTEXT
);

CREATE TABLE SaleOfHouse (
  AppID BIGINT PRIMARY KEY,
  DistrictName TEXT, TalukaName TEXT, VerificationTypeID TEXT, VendeeAadhaarUIDNumber TEXT, VendeeAadhaarVerified TEXT,
  VendorAadhaarUIDNumber TEXT, VendorAadhaarVerified TEXT, VendeeName TEXT, VendeeDOB TEXT, VendeeGenderID TEXT,
  VendeeEmail TEXT, VendeeMobile TEXT, VendeePresentAddress TEXT, VendeeStateID TEXT, VendeeDistID TEXT,
  VendeeDistBlockID TEXT, VendeePinCode TEXT, VendorName TEXT, VendorDOB TEXT, VendorGenderID TEXT, VendorEmail TEXT,
  VendorMobile TEXT, VendorPresentAddress TEXT, VendorStateID TEXT, VendorDistID TEXT, VendorDistBlockID TEXT,
  VendorPinCode TEXT, VendeePrmntAddrLine1 TEXT, VendeePrmntAddrLine2 TEXT, VendeePrmntStreetName TEXT,
  VendeePrmntStreetLandMark TEXT, VendeePrmntStreetLocality TEXT, VendeePrmntStateID TEXT, VendeePrmntDistD TEXT,
  VendeePrmntBlockD TEXT, VendeePrmntCityID TEXT, VendeePrmntPinCode TEXT, VendorPrmntAddrLine1 TEXT,
  VendorPrmntAddrLine2 TEXT, VendorPrmntStreetName TEXT, VendorPrmntStreetLandMark TEXT, VendorPrmntStreetLocality TEXT,
  VendorPrmntStateID TEXT, VendorPrmntDistD TEXT, VendorPrmntBlockD TEXT, VendorPrmntCityID TEXT,
  VendorPrmntPinCode TEXT, HouseFullAddress TEXT, HouseLandmark TEXT, HouseCity TEXT, HousePincode TEXT,
  AgreementDate TEXT, AgreementPlace TEXT, DefaultCaseROI TEXT, BreachCaseROI TEXT, IntimationProdOfAdvoct TEXT,
  AdvnsAmntPaidDate TEXT, AdvnsAmnt TEXT, AdvnsAmntInWords TEXT, DeedCompleteYear TEXT, DeedCompleteMonth TEXT,
  DeedCompleteDays TEXT, RefundAmount TEXT, CreatedBy TEXT, Createdon TEXT, IsActive TEXT, IsVarified TEXT
);

CREATE TABLE HouseRentDeed (
  AppID BIGINT PRIMARY KEY,
  DistrictName TEXT, TalukaName TEXT, VerificationTypeID TEXT, TenantAadhaarUIDNumber TEXT, TenantAadhaarVerified TEXT,
  LandlordAadhaarUIDNumber TEXT, LandlordAadhaarVerified TEXT, TenantName TEXT, TenantDOB TEXT, TenantGenderID TEXT,
  TenantEmail TEXT, TenantMobile TEXT, TenantRentPlaceAddr TEXT, TenantStateID TEXT, TenantDistID TEXT,
  TenantDistBlockID TEXT, TenantPinCode TEXT, LandlordName TEXT, LandlordDOB TEXT, LandlordGenderID TEXT,
  LandlordEmail TEXT, LandlordMobile TEXT, LandlordRentPlaceAddr TEXT, LandlordStateID TEXT, LandlordDistID TEXT,
  LandlordDistBlockID TEXT, LandlordPinCode TEXT, TenantPrmntAddrLine1 TEXT, TenantPrmntAddrLine2 TEXT,
  TenantPrmntStreetName TEXT, TenantPrmntStreetLandMark TEXT, TenantPrmntStreetLocality TEXT, TenantPrmntStateID TEXT,
  TenantPrmntDistD TEXT, TenantPrmntBlockD TEXT, TenantPrmntCityID TEXT, TenantPrmntPinCode TEXT,
  PeriodOfRentInMonth TEXT, RentPayableDatePM TEXT, RentPayableGraceDatePM TEXT, MaintenanceChargePM TEXT,
  TotalRentAmntPM TEXT, TotalRentAmntInWordsPM TEXT, DeedPlace TEXT, DeedDate TEXT, IsSecurityAmntPaid TEXT,
  SecurityAmntPeriod TEXT, SecurityAmnt TEXT, SecurityAmntInWords TEXT, PremisesTypeID TEXT, HouseProperty TEXT,
  RentPayMode TEXT, RentPayBank TEXT, RentPayBranch TEXT, RentPayDDNo TEXT, RentPayDDDate TEXT, RentPayAmnt TEXT,
  RentPayAmntWords TEXT, SecurityPayMode TEXT, SecurityPayBank TEXT, SecurityPayBranch TEXT, SecurityPayDDNo TEXT,
  SecurityPayDDDate TEXT, SecurityPayAmnt TEXT, SecurityPayAmntWords TEXT, Witness1Name TEXT, Witness1Address TEXT,
  Witness2Name TEXT, Witness2Address TEXT, CreatedBy TEXT, Createdon TEXT, IsActive TEXT, IsVarified TEXT,
  RentChargePM TEXT
);

CREATE TABLE AnglingForm (
  AppID BIGINT PRIMARY KEY,
  ProfileID TEXT, ServiceID TEXT, Division TEXT, Area TEXT, FromDate TEXT, ToDate TEXT, FullName TEXT,
  FatherSpouseName TEXT, Gender TEXT, DOB TEXT, Age TEXT, MobileNo TEXT, EmergencyNo TEXT, IDProof TEXT,
  IDProofDetail TEXT, NoOfRods TEXT, Nationality TEXT, EmailID TEXT, AnglingFee TEXT, JSONData LONGTEXT, CreatedBy TEXT,
  HeirsDXML TEXT, TrackerDetailXML TEXT, CircleCode TEXT, RangeCode TEXT, FDivisioncode TEXT
);

CREATE TABLE BirthRegistration (
  AppID BIGINT PRIMARY KEY,
  AadhaarNumber TEXT, SvcID TEXT, ChildName TEXT, DOB TEXT, Gender TEXT, FatherName TEXT, MotherName TEXT,
  PlaceOfBirth TEXT, NoOfDaysTillBirth TEXT, Religion TEXT, HospitalName TEXT, Address1 TEXT, Address2 TEXT,
  Street TEXT, Landmark TEXT, Locality TEXT, State TEXT, District TEXT, BlockTaluka TEXT, PanchayatVillageCity TEXT,
  PinCode TEXT, BName TEXT, BMobile TEXT, BRelationWithChild TEXT, BNationality TEXT, BLocationType TEXT,
  BAddressOfCareOf TEXT, BAddressBuilding TEXT, BState TEXT, BDistrict TEXT, BBlockTalukaSubDistrict TEXT,
  BGramPanchayat TEXT, BMunicipality TEXT, BPincode TEXT, CreatedOn TEXT, CreatedBy TEXT
);

CREATE TABLE DeathRegistration (
  AppID BIGINT PRIMARY KEY,
  AadhaarNumber TEXT, SvcID TEXT, Name TEXT, FatherName TEXT, MotherName TEXT, Gender TEXT, Religion TEXT, DOB TEXT,
  DateOfDeath TEXT, Age TEXT, PlaceOfDeath TEXT, Nationality TEXT, NoOfDaysTillDeath TEXT, CauseOfDeath TEXT,
  DllDeathAutority TEXT, KindOfTharapy TEXT, BRelationWithDesease TEXT, BLocationType TEXT, BAddressOfCareOf TEXT,
  BAddressBuilding TEXT, BState TEXT, BDistrict TEXT, BlockTalukaSubDistrict TEXT, BGramPanchayat TEXT, PinCode TEXT,
  CreatedOn TEXT, CreatedBy TEXT
);

DELIMITER //

-- Stores an application: Data is a JSON object of the columns of TableName and their values. Answers the row the services
-- read: the new AppID and the applicant's name, mobile and e-mail (the values of the columns named), and the mail's subject and text.
CREATE PROCEDURE InsertApplicationSP(IN TableName VARCHAR(64), IN Data LONGTEXT, IN NameColumn VARCHAR(64),
  IN MobileColumn VARCHAR(64), IN MailColumn VARCHAR(64))
BEGIN
  DECLARE NewID BIGINT;
  DECLARE ApplicantName TEXT;
  SET NewID = NEXTVAL(ApplicationIDSeq);
  SET ApplicantName = IFNULL(JSON_VALUE(Data, CONCAT('$.', NameColumn)), '');
  SELECT GROUP_CONCAT(CONCAT('`', k.Col, '`') ORDER BY k.N), GROUP_CONCAT(CONCAT('JSON_VALUE(@Data, ''$.', k.Col, ''')') ORDER BY k.N)
    INTO @Cols, @Vals
    FROM JSON_TABLE(JSON_KEYS(Data), '$[*]' COLUMNS (N FOR ORDINALITY, Col VARCHAR(64) PATH '$')) k WHERE k.Col <> 'AppID';
  SET @Data = Data, @Sql = CONCAT('INSERT INTO `', TableName, '` (AppID, ', @Cols, ') VALUES (', NewID, ', ', @Vals, ')');
  PREPARE Stmt FROM @Sql;
  EXECUTE Stmt;
  DEALLOCATE PREPARE Stmt;
  SELECT 1 AS Result, NewID AS AppID, IFNULL(JSON_VALUE(Data, CONCAT('$.', MobileColumn)), '') AS MobileNo, ApplicantName AS Name,
    DATE_FORMAT(NOW(), '%d/%m/%Y %H:%i') AS `DateTime`, IFNULL(JSON_VALUE(Data, CONCAT('$.', MailColumn)), '') AS MailID,
    '' AS CCMailID, '' AS BCCMailID, CONCAT('Your Application ', NewID, ' is saved') AS Subject,
    CONCAT('Dear ', ApplicantName, ', your application ', NewID, ' has been saved successfully.') AS MailText;
END //

-- The rent deed AppID for one of its parties (UID: the tenant's or the landlord's Aadhaar number).
CREATE PROCEDURE HouseRentDTLSP(IN AppID VARCHAR(20), IN UID VARCHAR(20))
BEGIN
  SELECT h.DeedPlace, h.DeedDate, h.LandlordName, h.TenantName,
    CONCAT_WS(', ', h.LandlordRentPlaceAddr, ld.DistrictName, ls.StateName, h.LandlordPinCode) AS OwnerFullAddrs,
    CONCAT_WS(', ', h.TenantRentPlaceAddr, td.DistrictName, ts.StateName, h.TenantPinCode) AS TenantFullAddrs,
    TIMESTAMPDIFF(YEAR, STR_TO_DATE(h.TenantDOB, '%d/%m/%Y'), CURDATE()) AS tenantage,
    CONCAT_WS(', ', h.TenantPrmntAddrLine1, h.TenantPrmntAddrLine2, h.TenantPrmntStreetName, h.TenantPrmntStreetLandMark,
      h.TenantPrmntStreetLocality, h.TenantPrmntPinCode) AS tenantPermanetAddrs,
    h.TenantRentPlaceAddr, td.DistrictName AS Rentcity, h.PeriodOfRentInMonth AS PeriodOfRent, h.RentPayableDatePM,
    h.TotalRentAmntPM, h.TotalRentAmntInWordsPM, h.RentPayableGraceDatePM, h.MaintenanceChargePM, h.SecurityAmnt,
    h.SecurityAmntInWords, h.HouseProperty AS Premises, h.Witness1Name, h.Witness2Name,
    h.LandlordName AS Ownersignature, h.TenantName AS Tenantsignature
  FROM HouseRentDeed h
    LEFT JOIN DistrictMaster ld ON ld.DistrictCode = h.LandlordDistID LEFT JOIN StateMaster ls ON ls.StateCode = h.LandlordStateID
    LEFT JOIN DistrictMaster td ON td.DistrictCode = h.TenantDistID LEFT JOIN StateMaster ts ON ts.StateCode = h.TenantStateID
  WHERE h.AppID = AppID AND UID IN (h.TenantAadhaarUIDNumber, h.LandlordAadhaarUIDNumber);
END //

-- The sale agreement AppID for one of its parties (UID: the vendee's or the vendor's Aadhaar number).
CREATE PROCEDURE HouseSaleDTLSP(IN AppID VARCHAR(20), IN UID VARCHAR(20))
BEGIN
  SELECT s.AgreementPlace, s.AgreementDate, s.VendorName,
    CONCAT_WS(', ', s.VendorPresentAddress, rd.DistrictName, rs.StateName, s.VendorPinCode) AS VendorRentPlace, s.VendeeName,
    CONCAT_WS(', ', s.VendeePresentAddress, ed.DistrictName, es.StateName, s.VendeePinCode) AS VendeeRentPlace,
    CONCAT_WS(', ', s.HouseFullAddress, s.HouseCity, s.HousePincode) AS SaleHouseFullAddress, s.HouseLandmark AS SaleHouseLandmark,
    s.RefundAmount AS TotalSaleAmount, s.AdvnsAmnt AS AdvanceAmountInNumber, s.AdvnsAmntPaidDate AS AdvancePaidDate,
    s.DeedCompleteMonth AS SaleCompletionMonth, s.IntimationProdOfAdvoct AS AdvocateIntimationPeriod, s.DeedCompleteDays AS RefuhndDays,
    s.DefaultCaseROI AS RateOfInterest, s.RefundAmount, s.AdvnsAmntInWords AS RecieptAmount
  FROM SaleOfHouse s
    LEFT JOIN DistrictMaster rd ON rd.DistrictCode = s.VendorDistID LEFT JOIN StateMaster rs ON rs.StateCode = s.VendorStateID
    LEFT JOIN DistrictMaster ed ON ed.DistrictCode = s.VendeeDistID LEFT JOIN StateMaster es ON es.StateCode = s.VendeeStateID
  WHERE s.AppID = AppID AND UID IN (s.VendeeAadhaarUIDNumber, s.VendorAadhaarUIDNumber);
END //

CREATE PROCEDURE GetUKBlockSP(IN DistrictCode VARCHAR(10))
BEGIN
  SELECT b.BlockCode, b.BlockName FROM UKBlockMaster b WHERE b.DistrictCode = DistrictCode ORDER BY b.BlockName;
END //

CREATE PROCEDURE GetUKPanchayatSP(IN SubDistrictCode VARCHAR(10))
BEGIN
  SELECT p.PanchayatCode, p.PanchayatName FROM UKPanchayatMaster p WHERE p.BlockCode = SubDistrictCode ORDER BY p.PanchayatName;
END //

CREATE PROCEDURE GetVillageFromSubDistrictSP(IN SubDistrictCode VARCHAR(10))
BEGIN
  SELECT v.VillageCode, v.VillageName FROM UKVillageMaster v WHERE v.SubDistrictCode = SubDistrictCode ORDER BY v.VillageName;
END //

CREATE PROCEDURE GetDivisionListSP()
BEGIN
  SELECT DivisionCode, DivisionName FROM ForestDivisionMaster ORDER BY DivisionName;
END //

CREATE PROCEDURE GetServiceNameSP(IN SvcName VARCHAR(200))
BEGIN
  SELECT s.SvcName FROM UKServiceMaster s WHERE s.SvcName LIKE CONCAT('%', SvcName, '%') ORDER BY s.SvcName;
END //

DELIMITER ;
