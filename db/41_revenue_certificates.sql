-- RevenueServiceUK: the tables of its certificate and licence applications (AppID and the columns of each operation's list).

CREATE TABLE CharacterCertificate (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, CertificateType TEXT, ApplicantName TEXT, FatherName TEXT, MotherName TEXT,
  Gender TEXT, EduQualification TEXT, Purpose TEXT, PenaltyDesc TEXT, CourtPunishment TEXT, MobileNo TEXT, EmailID TEXT,
  AadhaarNo TEXT, Area TEXT, FullAddress1 TEXT, FullAddress2 TEXT, RoadStreetName TEXT, Landmark TEXT, Locality TEXT,
  State TEXT, District TEXT, Block TEXT, Panchayat TEXT, Pincode TEXT, Image LONGTEXT, JSONData LONGTEXT, CreatedBy TEXT
);

CREATE TABLE ConstructionNoc (
  AppID BIGINT PRIMARY KEY,
  ProfileID TEXT, ServiceID TEXT, ConstPurpose TEXT, ApplicantName TEXT, EmailID TEXT, MobileNo TEXT, AadhaarNo TEXT,
  Area TEXT, AerialDistance TEXT, FullConstDetail TEXT, FullAddressDetail TEXT, Cornor1Latd TEXT, Cornor1Long TEXT,
  Cornor2Latd TEXT, Cornor2Long TEXT, Cornor3Latd TEXT, Cornor3Long TEXT, Cornor4Latd TEXT, Cornor4Long TEXT,
  Image LONGTEXT, Sign LONGTEXT, JSONData LONGTEXT, CreatedBy TEXT, LocationLand TEXT, District TEXT, Taluka TEXT, Block TEXT,
  Thana TEXT, GramPanchayat TEXT, Village TEXT, Circle TEXT, Division TEXT, `Range` TEXT, ThaneNo TEXT, Khata TEXT,
  Cornor1LatdMinute TEXT, Cornor1LongMinute TEXT, Cornor2LatdMinute TEXT, Cornor2LongMinute TEXT,
  Cornor3LatdMinute TEXT, Cornor3LongMinute TEXT, Cornor4LatdMinute TEXT, Cornor4LongMinute TEXT,
  Cornor1LatdSecond TEXT, Cornor1LongSecond TEXT, Cornor2LatdSecond TEXT, Cornor2LongSecond TEXT,
  Cornor3LatdSecond TEXT, Cornor3LongSecond TEXT, Cornor4LatdSecond TEXT, Cornor4LongSecond TEXT, FallsOutside TEXT,
  HaveNationalPark TEXT, WLSSituated TEXT, EcoSensitiveZone TEXT, OtherArea TEXT
);

CREATE TABLE DeathCertificate (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, RegType TEXT, DeceasedName TEXT, DeceasedFatherName TEXT, DeceasedMotherName TEXT,
  DateOfDead TEXT, DeceasedGender TEXT, DeceasedAadhaarNo TEXT, DeceasedReligion TEXT, DeceasedNationality TEXT,
  CauseOfDeath TEXT, DeathPlace TEXT, isSameAddress TEXT, DeathAddress TEXT, isDeathMedically TEXT, MedicalCare TEXT,
  DiseaseName TEXT, RealDeathCause TEXT, isaddicted TEXT, Description TEXT, Area TEXT, FullAddress1 TEXT,
  FullAddress2 TEXT, RoadStreetName TEXT, LandMark TEXT, Locality TEXT, State TEXT, District TEXT, Block TEXT,
  Panchayat TEXT, Pincode TEXT, ApplicantName TEXT, ApplicantMobileNo TEXT, ApplicantAddress TEXT,
  ApplicantPincode TEXT, Image LONGTEXT, JSONData LONGTEXT, CreatedBy TEXT
);

CREATE TABLE DisabilityPension (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, ApplicantName TEXT, FatherName TEXT, MotherName TEXT, DOB TEXT, Gender TEXT,
  AadhaarNo TEXT, Cast TEXT, SubCast TEXT, MobileNo TEXT, EmailID TEXT, DisablityType TEXT, DisablityPcent TEXT,
  YrsInUK TEXT, Area TEXT, FullAddress1 TEXT, FullAddress2 TEXT, RoadStreetName TEXT, LandMark TEXT, Locality TEXT,
  State TEXT, District TEXT, Block TEXT, Panchayat TEXT, PostOffice TEXT, PoliceStn TEXT, Pincode TEXT,
  isBooFamily TEXT, Income TEXT, isAssistance TEXT, ResidenceYrs TEXT, ResidenceType TEXT, BankPostOffice TEXT,
  BankBranch TEXT, AccountNo TEXT, IFSCode TEXT, JSONData LONGTEXT, Image LONGTEXT, CreatedBy TEXT
);

CREATE TABLE DisasterCompensation (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, ApplicantName TEXT, FatherName TEXT, DOB TEXT, Gender TEXT, AadhaarNo TEXT,
  MobileNo TEXT, EmailID TEXT, Area TEXT, FullAddress1 TEXT, FullAddress2 TEXT, RoadStreetName TEXT, LandMark TEXT,
  Locality TEXT, State TEXT, District TEXT, Block TEXT, Panchayat TEXT, Pincode TEXT, DisasterType TEXT,
  DisasterName TEXT, DisasterDate TEXT, NoOfPatient TEXT, DeathToll TEXT, AffectedArea TEXT, DamageRs TEXT,
  DamagePcent TEXT, JSONData LONGTEXT, Image LONGTEXT, CreatedBy TEXT
);

CREATE TABLE DomicileForm (
  AppID BIGINT PRIMARY KEY,
  AadhaarNumber TEXT, ApplicantName TEXT, FatherHusbandName TEXT, MotherName TEXT, Gender TEXT, DOB TEXT,
  BirthPlace TEXT, FatherBirthPlace TEXT, MobileNo TEXT, EmailID TEXT, ReasonForDomicile TEXT, AddressLine1 TEXT,
  AddressLine2 TEXT, StateName TEXT, DistrictName TEXT, SubDistrictName TEXT, GramPanchayatName TEXT, Pincode TEXT,
  IsResidentofUK TEXT, YearsInUK TEXT, HasMomDadProperty TEXT, DescribeProperty TEXT, DescribeValue TEXT,
  isParentEarningUK TEXT, IfNoDescribe TEXT, FromWhen TEXT, TypeOfBussiness TEXT, isParentWorkingGovt TEXT,
  IfYesDistrict TEXT, GovtDepartment TEXT, GovtPost TEXT, ProfileID TEXT, CreatedOn TEXT, CreatedBy TEXT, IsActive TEXT
);

CREATE TABLE FreedomFighterCertificate (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, CertificateType TEXT, ApplicantName TEXT, DOB TEXT, FatherName TEXT, MotherName TEXT,
  Gender TEXT, MobileNo TEXT, AadhaarNo TEXT, FreedomFighterName TEXT, FreedomFighterFatherName TEXT, Area TEXT,
  FullAddress1 TEXT, FullAddress2 TEXT, RoadStreetName TEXT, Landmark TEXT, Locality TEXT, State TEXT, District TEXT,
  Block TEXT, Panchayat TEXT, Pincode TEXT, Image LONGTEXT, JSONData LONGTEXT, CreatedBy TEXT
);

CREATE TABLE IncomeCertificate (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, ApplicantName TEXT, FatherName TEXT, MotherName TEXT, Gender TEXT, AadhaarNo TEXT,
  Occupation TEXT, MobileNo TEXT, EmailID TEXT, Income TEXT, IncomeInWords TEXT, Area TEXT, FullAddress1 TEXT,
  FullAddress2 TEXT, RoadStreetName TEXT, Landmark TEXT, Locality TEXT, State TEXT, District TEXT, Block TEXT,
  Panchayat TEXT, Pincode TEXT, Image LONGTEXT, JSONData LONGTEXT, CreatedBy TEXT
);

CREATE TABLE ResidentCertificate (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, AppType TEXT, ApplicantName TEXT, FatherName TEXT, MotherName TEXT, DOB TEXT,
  Gender TEXT, FatherBirthCity TEXT, MobileNo TEXT, EmailID TEXT, AadhaarNo TEXT, UKinYear TEXT, UKinMonth TEXT,
  Area TEXT, Address1 TEXT, Address2 TEXT, State TEXT, District TEXT, Block TEXT, Panchayat TEXT, Pincode TEXT,
  Reason TEXT, RDistrict TEXT, RTehsil TEXT, PatwariArea TEXT, RGram TEXT, MunicipalityArea TEXT, ParentProperty TEXT,
  PropertyDate TEXT, PropertyDetail TEXT, ParentEarning TEXT, ParentLiving TEXT, LivingDate TEXT, ParentBusiness TEXT,
  GovtService TEXT, GovtDistrict TEXT, GovtDept TEXT, GovtPost TEXT, Image LONGTEXT, JSONData LONGTEXT, CreatedBy TEXT
);

CREATE TABLE BirthCertificate (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, RegType TEXT, ChildName TEXT, ChildDOB TEXT, ChildGender TEXT, ChildWeight TEXT,
  BirthPlace TEXT, ChildAadhaarNo TEXT, DeliveryType TEXT, DeliveryFacility TEXT, ApplicantName TEXT,
  ApplicantMobileNo TEXT, Religion TEXT, Nationality TEXT, FatherName TEXT, FatherEducation TEXT, FatherOccupation TEXT,
  MotherName TEXT, MotherMAge TEXT, MotherBAge TEXT, TotalChild TEXT, MotherEducation TEXT, MotherOccupation TEXT,
  ApplicantAddress TEXT, Area TEXT, FullAddress1 TEXT, FullAddress2 TEXT, RoadStreetName TEXT, LandMark TEXT,
  Locality TEXT, State TEXT, District TEXT, Block TEXT, Panchayat TEXT, Pincode TEXT, ApplicantPincode TEXT, Image LONGTEXT,
  JSONData LONGTEXT, CreatedBy TEXT
);

CREATE TABLE CastCertificate (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, ApplicantName TEXT, FatherName TEXT, MotherName TEXT, DOB TEXT, Gender TEXT,
  Religion TEXT, Cast TEXT, SubCast TEXT, MobileNo TEXT, EmailID TEXT, AadhaarNo TEXT, Area TEXT, FullAddress TEXT,
  State TEXT, District TEXT, Block TEXT, Panchayat TEXT, PatwariArea TEXT, MunicipalityArea TEXT, Pincode TEXT,
  Image LONGTEXT, JSONData LONGTEXT, CreatedBy TEXT
);

CREATE TABLE TreeFellingPermission (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, FirmFullName TEXT, ApplicantName TEXT, AadhaarNo TEXT, FatherName TEXT,
  MotherName TEXT, Gender TEXT, IDProof TEXT, IDProofNo TEXT, Nationality TEXT, Mobileno TEXT, Landlineno TEXT,
  Emailid TEXT, GSTNoCompany TEXT, PortalAddress TEXT, LandType TEXT, Plotno TEXT, District TEXT, Taluka TEXT,
  Village TEXT, ChoukiName TEXT, Pincode TEXT, CircleName TEXT, DFO TEXT, ForestRangeName TEXT, LattituteDegree TEXT,
  LattituteMinute TEXT, LattituteSecond TEXT, LongitudeDegree TEXT, LongitudeMinute TEXT, LongitudeSecond TEXT,
  PremisesCateory TEXT, PremisesCatOthers TEXT, TreeFellingReason TEXT, GovForesrRecord TEXT, Exempted1976 TEXT,
  PremisesAreaHectere TEXT, ZoneinKm TEXT, TransitFrom TEXT, TransitTo TEXT, TransitVia TEXT, IsNonForestLand TEXT,
  IsSettingIndustry TEXT, IsSoughtPermisson TEXT, IsOwnershipCertificate TEXT, IsJoinOwnership TEXT,
  IsNOCJointOwner TEXT, IsSurveyMap TEXT, IsEnumerationlit TEXT, IsExemptedTPA1976 TEXT, TreeFelledNonExemptedXML TEXT,
  TreeFelledExemptedXML TEXT, Image LONGTEXT, Sign LONGTEXT, JSONData LONGTEXT, CreatedBy TEXT, IsLocationMapAttach TEXT,
  OthercategoryReason TEXT, Division TEXT
);

CREATE TABLE ContractorRegistration (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, AppliedFor TEXT, RegAmount TEXT, PanCard TEXT, TinGstNo TEXT, FdrNscNo TEXT,
  OfficeNo TEXT, FirmRegDate TEXT, FirmType TEXT, FirmName TEXT, ApplicantName TEXT, AadhaarNo TEXT, Gender TEXT,
  Nationality TEXT, DOB TEXT, MobileNo TEXT, EmailId TEXT, FullAddress TEXT, State TEXT, District TEXT, Block TEXT,
  Panchayat TEXT, Pincode TEXT, Image LONGTEXT, Sign LONGTEXT, JSONData LONGTEXT, PartnerDetailXML TEXT, HeirsDXML TEXT,
  CreatedBy TEXT
);

CREATE TABLE DrugLicence (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, LicenseType TEXT, ApplicantName TEXT, FirmName TEXT, LicenseNo TEXT, Gender TEXT,
  EmailID TEXT, OfficeNo TEXT, MobileNo TEXT, FullAddress TEXT, District TEXT, Block TEXT, Panchayat TEXT, Pincode TEXT,
  Image LONGTEXT, Sign LONGTEXT, PProduct TEXT, PComposition TEXT, PSubCategory TEXT, PUseInternal TEXT, PMUPreparation TEXT,
  PPreparation TEXT, PIndication TEXT, PExpiryDate TEXT, PackSize TEXT, YProduct TEXT, YComposition TEXT,
  YSubCategory TEXT, YUseInternal TEXT, txtYIndication TEXT, YPreparation TEXT, YPackSize TEXT, YDose TEXT,
  YPrecaution TEXT, BacterialCount TEXT, YestMould TEXT, Ecoli TEXT, Salminella TEXT, PAeruginosa TEXT, SAureus TEXT,
  PestsideGroup TEXT, HeavyMetals TEXT, Lead TEXT, Mercury TEXT, Arsenic TEXT, Cadmium TEXT, AflatoxinB1 TEXT,
  AflatoxinG1 TEXT, AflatoxinB2 TEXT, AflatoxinG2 TEXT, PatentXML TEXT, ClassicalXML TEXT, LabelNameXML TEXT,
  JSONData LONGTEXT, CreatedBy TEXT
);

CREATE TABLE DrugLoanLicence (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, LicenseType TEXT, ApplicantName TEXT, FirmName TEXT, LicenseNo TEXT, Gender TEXT,
  EmailID TEXT, OfficeNo TEXT, MobileNo TEXT, FullAddress TEXT, District TEXT, Block TEXT, Panchayat TEXT, Pincode TEXT,
  Image LONGTEXT, Sign LONGTEXT, JSONData LONGTEXT, CreatedBy TEXT
);

CREATE TABLE SawMill (
  AppID BIGINT PRIMARY KEY,
  ProfileID TEXT, ServiceID TEXT, RenewalType TEXT, IndustryType TEXT, IndustryName TEXT, ApplicationDate TEXT,
  TanPanNo TEXT, Latitude TEXT, Longitude TEXT, MDName TEXT, MDAadhaarNo TEXT, EstbDate TEXT, Image LONGTEXT, Sign LONGTEXT,
  RegNo TEXT, Address TEXT, Pincode TEXT, OfficeNo TEXT, IndustrialArea TEXT, MunicipalArea TEXT, MDMobileNo TEXT,
  SawDimension TEXT, MDEMailID TEXT, WoodType TEXT, WoodSpecies TEXT, WoodUsed TEXT, WoodSource TEXT,
  InstalledCapacity TEXT, EquipmentsUsed TEXT, PowerConsumption TEXT, SawType TEXT, Manufracture TEXT,
  WoodConsumption TEXT, BankName TEXT, AccountNo TEXT, IFSCCode TEXT, Place TEXT, BoardAgreement TEXT,
  ConcentEstablish TEXT, JSONData LONGTEXT, CreatedBy TEXT, Circle TEXT, Division TEXT, `Range` TEXT
);

CREATE TABLE SolvencyCertificate (
  AppID BIGINT PRIMARY KEY,
  ServiceID TEXT, ProfileID TEXT, ApplicantName TEXT, FatherName TEXT, MotherName TEXT, Gender TEXT, AadhaarNo TEXT,
  MobileNo TEXT, DOB TEXT, EmailID TEXT, StatusPoint TEXT, StatusTerm TEXT, Area TEXT, FullAddress1 TEXT,
  FullAddress2 TEXT, RoadStreetName TEXT, Landmark TEXT, Locality TEXT, State TEXT, District TEXT, Block TEXT,
  Panchayat TEXT, Pincode TEXT, Image LONGTEXT, JSONData LONGTEXT, CreatedBy TEXT
);

