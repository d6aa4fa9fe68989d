using System;

namespace CitizenPortalLib.DataStructs
{
    // The applications of RevenueServiceUK: the properties of each operation's column list and code.
    public class TrackingForm_DT
    {
        public string ServiceID { get; set; }
        public string Division { get; set; }
        public string Area { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string FullName { get; set; }
        public string FatherSpouseName { get; set; }
        public string Gender { get; set; }
        public string Age { get; set; }
        public string MobileNo { get; set; }
        public string EmergencyNo { get; set; }
        public string IDProof { get; set; }
        public string IDProofDetail { get; set; }
        public string Nationality { get; set; }
        public string EmailID { get; set; }
        public string TrackingFee { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string TrackerDetailXML { get; set; }
        public string HeirsDXML { get; set; }
        public string TOCode { get; set; }
        public string CircleCode { get; set; }
        public string RangeCode { get; set; }
        public string FDivisioncode { get; set; }
        public string CreatedOn { get; set; }
    }

    public class UKIncomeCertificate_DT
    {
        public string AadhaarNumber { get; set; }
        public string FullName { get; set; }
        public string FHName { get; set; }
        public string MotherName { get; set; }
        public string Gender { get; set; }
        public string MobileNo { get; set; }
        public string EmailId { get; set; }
        public string Occupation { get; set; }
        public string MonthlyIncome { get; set; }
        public string IncomeInWords { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string IState { get; set; }
        public string IDistrict { get; set; }
        public string IBlock { get; set; }
        public string IPanchayat { get; set; }
        public string Pincode { get; set; }
        public string ProfileID { get; set; }
        public string CreatedBy { get; set; }
    }

    public class UttrajiviCertificate_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string ApplicantName { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public string Gender { get; set; }
        public string AadhaarNo { get; set; }
        public string MobileNo { get; set; }
        public string DOB { get; set; }
        public string Relation { get; set; }
        public string EmailID { get; set; }
        public string Area { get; set; }
        public string FullAddress1 { get; set; }
        public string FullAddress2 { get; set; }
        public string RoadStreetName { get; set; }
        public string Landmark { get; set; }
        public string Locality { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string Pincode { get; set; }
        public string DeceasedName { get; set; }
        public string DeceasedFatherName { get; set; }
        public string PlaceOfDeath { get; set; }
        public string DeceasedGender { get; set; }
        public string CreatedBy { get; set; }
        public string DeceasedDeathDate { get; set; }
        public string DeceasedMobileNo { get; set; }
        public string DeceasedArea { get; set; }
        public string DeceasedState { get; set; }
        public string DeceasedDistrict { get; set; }
        public string DeceasedBlock { get; set; }
        public string DeceasedPanchayat { get; set; }
        public string DeceasedPincode { get; set; }
        public string Image { get; set; }
        public string JSONData { get; set; }
        public string CreatedOn { get; set; }
    }

    public class SaleOfHouse_DT
    {
        public string DistrictName { get; set; }
        public string TalukaName { get; set; }
        public string VerificationTypeID { get; set; }
        public string VendeeAadhaarUIDNumber { get; set; }
        public string VendeeAadhaarVerified { get; set; }
        public string VendorAadhaarUIDNumber { get; set; }
        public string VendorAadhaarVerified { get; set; }
        public string VendeeName { get; set; }
        public string VendeeDOB { get; set; }
        public string VendeeGenderID { get; set; }
        public string VendeeEmail { get; set; }
        public string VendeeMobile { get; set; }
        public string VendeePresentAddress { get; set; }
        public string VendeeStateID { get; set; }
        public string VendeeDistID { get; set; }
        public string VendeeDistBlockID { get; set; }
        public string VendeePinCode { get; set; }
        public string VendorName { get; set; }
        public string VendorDOB { get; set; }
        public string VendorGenderID { get; set; }
        public string VendorEmail { get; set; }
        public string VendorMobile { get; set; }
        public string VendorPresentAddress { get; set; }
        public string VendorStateID { get; set; }
        public string VendorDistID { get; set; }
        public string VendorDistBlockID { get; set; }
        public string VendorPinCode { get; set; }
        public string VendeePrmntAddrLine1 { get; set; }
        public string VendeePrmntAddrLine2 { get; set; }
        public string VendeePrmntStreetName { get; set; }
        public string VendeePrmntStreetLandMark { get; set; }
        public string VendeePrmntStreetLocality { get; set; }
        public string VendeePrmntStateID { get; set; }
        public string VendeePrmntDistD { get; set; }
        public string VendeePrmntBlockD { get; set; }
        public string VendeePrmntCityID { get; set; }
        public string VendeePrmntPinCode { get; set; }
        public string VendorPrmntAddrLine1 { get; set; }
        public string VendorPrmntAddrLine2 { get; set; }
        public string VendorPrmntStreetName { get; set; }
        public string VendorPrmntStreetLandMark { get; set; }
        public string VendorPrmntStreetLocality { get; set; }
        public string VendorPrmntStateID { get; set; }
        public string VendorPrmntDistD { get; set; }
        public string VendorPrmntBlockD { get; set; }
        public string VendorPrmntCityID { get; set; }
        public string VendorPrmntPinCode { get; set; }
        public string HouseFullAddress { get; set; }
        public string HouseLandmark { get; set; }
        public string HouseCity { get; set; }
        public string HousePincode { get; set; }
        public string AgreementDate { get; set; }
        public string AgreementPlace { get; set; }
        public string DefaultCaseROI { get; set; }
        public string BreachCaseROI { get; set; }
        public string IntimationProdOfAdvoct { get; set; }
        public string AdvnsAmntPaidDate { get; set; }
        public string AdvnsAmnt { get; set; }
        public string AdvnsAmntInWords { get; set; }
        public string DeedCompleteYear { get; set; }
        public string DeedCompleteMonth { get; set; }
        public string DeedCompleteDays { get; set; }
        public string RefundAmount { get; set; }
        public string CreatedBy { get; set; }
        public string Createdon { get; set; }
        public bool IsActive { get; set; }
        public string AppID { get; set; }
        public bool IsVarified { get; set; }
    }

    public class HouseRent_DT
    {
        public string DistrictName { get; set; }
        public string TalukaName { get; set; }
        public string VerificationTypeID { get; set; }
        public string TenantAadhaarUIDNumber { get; set; }
        public string TenantAadhaarVerified { get; set; }
        public string LandlordAadhaarUIDNumber { get; set; }
        public string LandlordAadhaarVerified { get; set; }
        public string TenantName { get; set; }
        public string TenantDOB { get; set; }
        public string TenantGenderID { get; set; }
        public string TenantEmail { get; set; }
        public string TenantMobile { get; set; }
        public string TenantRentPlaceAddr { get; set; }
        public string TenantStateID { get; set; }
        public string TenantDistID { get; set; }
        public string TenantDistBlockID { get; set; }
        public string TenantPinCode { get; set; }
        public string LandlordName { get; set; }
        public string LandlordDOB { get; set; }
        public string LandlordGenderID { get; set; }
        public string LandlordEmail { get; set; }
        public string LandlordMobile { get; set; }
        public string LandlordRentPlaceAddr { get; set; }
        public string LandlordStateID { get; set; }
        public string LandlordDistID { get; set; }
        public string LandlordDistBlockID { get; set; }
        public string LandlordPinCode { get; set; }
        public string TenantPrmntAddrLine1 { get; set; }
        public string TenantPrmntAddrLine2 { get; set; }
        public string TenantPrmntStreetName { get; set; }
        public string TenantPrmntStreetLandMark { get; set; }
        public string TenantPrmntStreetLocality { get; set; }
        public string TenantPrmntStateID { get; set; }
        public string TenantPrmntDistD { get; set; }
        public string TenantPrmntBlockD { get; set; }
        public string TenantPrmntCityID { get; set; }
        public string TenantPrmntPinCode { get; set; }
        public string PeriodOfRentInMonth { get; set; }
        public string RentPayableDatePM { get; set; }
        public string RentPayableGraceDatePM { get; set; }
        public string MaintenanceChargePM { get; set; }
        public string TotalRentAmntPM { get; set; }
        public string TotalRentAmntInWordsPM { get; set; }
        public string DeedPlace { get; set; }
        public string DeedDate { get; set; }
        public string IsSecurityAmntPaid { get; set; }
        public string SecurityAmntPeriod { get; set; }
        public string SecurityAmnt { get; set; }
        public string SecurityAmntInWords { get; set; }
        public string PremisesTypeID { get; set; }
        public string HouseProperty { get; set; }
        public string RentPayMode { get; set; }
        public string RentPayBank { get; set; }
        public string RentPayBranch { get; set; }
        public string RentPayDDNo { get; set; }
        public string RentPayDDDate { get; set; }
        public string RentPayAmnt { get; set; }
        public string RentPayAmntWords { get; set; }
        public string SecurityPayMode { get; set; }
        public string SecurityPayBank { get; set; }
        public string SecurityPayBranch { get; set; }
        public string SecurityPayDDNo { get; set; }
        public string SecurityPayDDDate { get; set; }
        public string SecurityPayAmnt { get; set; }
        public string SecurityPayAmntWords { get; set; }
        public string Witness1Name { get; set; }
        public string Witness1Address { get; set; }
        public string Witness2Name { get; set; }
        public string Witness2Address { get; set; }
        public string CreatedBy { get; set; }
        public string Createdon { get; set; }
        public bool IsActive { get; set; }
        public string AppID { get; set; }
        public bool IsVarified { get; set; }
        public string RentChargePM { get; set; }
    }

    public class AnglingForm_DT
    {
        public string ProfileID { get; set; }
        public string ServiceID { get; set; }
        public string Division { get; set; }
        public string Area { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string FullName { get; set; }
        public string FatherSpouseName { get; set; }
        public string Gender { get; set; }
        public string DOB { get; set; }
        public string Age { get; set; }
        public string MobileNo { get; set; }
        public string EmergencyNo { get; set; }
        public string IDProof { get; set; }
        public string IDProofDetail { get; set; }
        public string NoOfRods { get; set; }
        public string Nationality { get; set; }
        public string EmailID { get; set; }
        public string AnglingFee { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string HeirsDXML { get; set; }
        public string TrackerDetailXML { get; set; }
        public string CircleCode { get; set; }
        public string RangeCode { get; set; }
        public string FDivisioncode { get; set; }
        public string CreatedOn { get; set; }
    }

    public class Birth_DT
    {
        public string AadhaarNumber { get; set; }
        public string SvcID { get; set; }
        public string ChildName { get; set; }
        public string DOB { get; set; }
        public string Gender { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public string PlaceOfBirth { get; set; }
        public string NoOfDaysTillBirth { get; set; }
        public string Religion { get; set; }
        public string HospitalName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Street { get; set; }
        public string Landmark { get; set; }
        public string Locality { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string BlockTaluka { get; set; }
        public string PanchayatVillageCity { get; set; }
        public string PinCode { get; set; }
        public string BName { get; set; }
        public string BMobile { get; set; }
        public string BRelationWithChild { get; set; }
        public string BNationality { get; set; }
        public string BLocationType { get; set; }
        public string BAddressOfCareOf { get; set; }
        public string BAddressBuilding { get; set; }
        public string BState { get; set; }
        public string BDistrict { get; set; }
        public string BBlockTalukaSubDistrict { get; set; }
        public string BGramPanchayat { get; set; }
        public string BMunicipality { get; set; }
        public string BPincode { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    }

    public class Death_DT
    {
        public string AadhaarNumber { get; set; }
        public string SvcID { get; set; }
        public string Name { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public string Gender { get; set; }
        public string Religion { get; set; }
        public string DOB { get; set; }
        public string DateOfDeath { get; set; }
        public string Age { get; set; }
        public string PlaceOfDeath { get; set; }
        public string Nationality { get; set; }
        public string NoOfDaysTillDeath { get; set; }
        public string CauseOfDeath { get; set; }
        public string DllDeathAutority { get; set; }
        public string KindOfTharapy { get; set; }
        public string BRelationWithDesease { get; set; }
        public string BLocationType { get; set; }
        public string BAddressOfCareOf { get; set; }
        public string BAddressBuilding { get; set; }
        public string BState { get; set; }
        public string BDistrict { get; set; }
        public string BlockTalukaSubDistrict { get; set; }
        public string BGramPanchayat { get; set; }
        public string PinCode { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    }

    /// <summary>The details of a stored deed, as the deed document shows them.</summary>
    public class HouseRentResult_DT
    {
        public string DeedPlace { get; set; }
        public string DeedDate { get; set; }
        public string LandlordName { get; set; }
        public string TenantName { get; set; }
        public string OwnerFullAddrs { get; set; }
        public string TenantFullAddrs { get; set; }
        public string tenantage { get; set; }
        public string tenantPermanetAddrs { get; set; }
        public string TenantRentPlaceAddr { get; set; }
        public string Rentcity { get; set; }
        public string PeriodOfRent { get; set; }
        public string RentPayableDatePM { get; set; }
        public string TotalRentAmntPM { get; set; }
        public string TotalRentAmntInWordsPM { get; set; }
        public string RentPayableGraceDatePM { get; set; }
        public string MaintenanceChargePM { get; set; }
        public string SecurityAmnt { get; set; }
        public string SecurityAmntInWords { get; set; }
        public string Premises { get; set; }
        public string Witness1Name { get; set; }
        public string Witness2Name { get; set; }
        public string Ownersignature { get; set; }
        public string Tenantsignature { get; set; }
    }

    /// <summary>The details of a stored deed, as the deed document shows them.</summary>
    public class SaleOfHouseResult_DT
    {
        public string AgreementPlace { get; set; }
        public string AgreementDate { get; set; }
        public string VendorName { get; set; }
        public string VendorRentPlace { get; set; }
        public string VendeeName { get; set; }
        public string VendeeRentPlace { get; set; }
        public string SaleHouseFullAddress { get; set; }
        public string SaleHouseLandmark { get; set; }
        public string TotalSaleAmount { get; set; }
        public string AdvanceAmountInNumber { get; set; }
        public string AdvancePaidDate { get; set; }
        public string SaleCompletionMonth { get; set; }
        public string AdvocateIntimationPeriod { get; set; }
        public string RefuhndDays { get; set; }
        public string RateOfInterest { get; set; }
        public string RefundAmount { get; set; }
        public string RecieptAmount { get; set; }
    }

    public class CharacterCertificate_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string CertificateType { get; set; }
        public string ApplicantName { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public string Gender { get; set; }
        public string EduQualification { get; set; }
        public string Purpose { get; set; }
        public string PenaltyDesc { get; set; }
        public string CourtPunishment { get; set; }
        public string MobileNo { get; set; }
        public string EmailID { get; set; }
        public string AadhaarNo { get; set; }
        public string Area { get; set; }
        public string FullAddress1 { get; set; }
        public string FullAddress2 { get; set; }
        public string RoadStreetName { get; set; }
        public string Landmark { get; set; }
        public string Locality { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string Pincode { get; set; }
        public string Image { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }

    public class ConstructionNoc_DT
    {
        public string ProfileID { get; set; }
        public string ServiceID { get; set; }
        public string ConstPurpose { get; set; }
        public string ApplicantName { get; set; }
        public string EmailID { get; set; }
        public string MobileNo { get; set; }
        public string AadhaarNo { get; set; }
        public string Area { get; set; }
        public string AerialDistance { get; set; }
        public string FullConstDetail { get; set; }
        public string FullAddressDetail { get; set; }
        public string Cornor1Latd { get; set; }
        public string Cornor1Long { get; set; }
        public string Cornor2Latd { get; set; }
        public string Cornor2Long { get; set; }
        public string Cornor3Latd { get; set; }
        public string Cornor3Long { get; set; }
        public string Cornor4Latd { get; set; }
        public string Cornor4Long { get; set; }
        public string Image { get; set; }
        public string Sign { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string LocationLand { get; set; }
        public string District { get; set; }
        public string Taluka { get; set; }
        public string Block { get; set; }
        public string Thana { get; set; }
        public string GramPanchayat { get; set; }
        public string Village { get; set; }
        public string Circle { get; set; }
        public string Division { get; set; }
        public string Range { get; set; }
        public string ThaneNo { get; set; }
        public string Khata { get; set; }
        public string Cornor1LatdMinute { get; set; }
        public string Cornor1LongMinute { get; set; }
        public string Cornor2LatdMinute { get; set; }
        public string Cornor2LongMinute { get; set; }
        public string Cornor3LatdMinute { get; set; }
        public string Cornor3LongMinute { get; set; }
        public string Cornor4LatdMinute { get; set; }
        public string Cornor4LongMinute { get; set; }
        public string Cornor1LatdSecond { get; set; }
        public string Cornor1LongSecond { get; set; }
        public string Cornor2LatdSecond { get; set; }
        public string Cornor2LongSecond { get; set; }
        public string Cornor3LatdSecond { get; set; }
        public string Cornor3LongSecond { get; set; }
        public string Cornor4LatdSecond { get; set; }
        public string Cornor4LongSecond { get; set; }
        public string FallsOutside { get; set; }
        public string HaveNationalPark { get; set; }
        public string WLSSituated { get; set; }
        public string EcoSensitiveZone { get; set; }
        public string OtherArea { get; set; }
        public string CreatedOn { get; set; }
    }

    public class DeathCertificate_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string RegType { get; set; }
        public string DeceasedName { get; set; }
        public string DeceasedFatherName { get; set; }
        public string DeceasedMotherName { get; set; }
        public string DateOfDead { get; set; }
        public string DeceasedGender { get; set; }
        public string DeceasedAadhaarNo { get; set; }
        public string DeceasedReligion { get; set; }
        public string DeceasedNationality { get; set; }
        public string CauseOfDeath { get; set; }
        public string DeathPlace { get; set; }
        public string isSameAddress { get; set; }
        public string DeathAddress { get; set; }
        public string isDeathMedically { get; set; }
        public string MedicalCare { get; set; }
        public string DiseaseName { get; set; }
        public string RealDeathCause { get; set; }
        public string isaddicted { get; set; }
        public string Description { get; set; }
        public string Area { get; set; }
        public string FullAddress1 { get; set; }
        public string FullAddress2 { get; set; }
        public string RoadStreetName { get; set; }
        public string LandMark { get; set; }
        public string Locality { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string Pincode { get; set; }
        public string ApplicantName { get; set; }
        public string ApplicantMobileNo { get; set; }
        public string ApplicantAddress { get; set; }
        public string ApplicantPincode { get; set; }
        public string Image { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }

    public class DisabilityPension_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string ApplicantName { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public string DOB { get; set; }
        public string Gender { get; set; }
        public string AadhaarNo { get; set; }
        public string Cast { get; set; }
        public string SubCast { get; set; }
        public string MobileNo { get; set; }
        public string EmailID { get; set; }
        public string DisablityType { get; set; }
        public string DisablityPcent { get; set; }
        public string YrsInUK { get; set; }
        public string Area { get; set; }
        public string FullAddress1 { get; set; }
        public string FullAddress2 { get; set; }
        public string RoadStreetName { get; set; }
        public string LandMark { get; set; }
        public string Locality { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string PostOffice { get; set; }
        public string PoliceStn { get; set; }
        public string Pincode { get; set; }
        public string isBooFamily { get; set; }
        public string Income { get; set; }
        public string isAssistance { get; set; }
        public string ResidenceYrs { get; set; }
        public string ResidenceType { get; set; }
        public string BankPostOffice { get; set; }
        public string BankBranch { get; set; }
        public string AccountNo { get; set; }
        public string IFSCode { get; set; }
        public string JSONData { get; set; }
        public string Image { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }

    public class DisasterCompensation_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string ApplicantName { get; set; }
        public string FatherName { get; set; }
        public string DOB { get; set; }
        public string Gender { get; set; }
        public string AadhaarNo { get; set; }
        public string MobileNo { get; set; }
        public string EmailID { get; set; }
        public string Area { get; set; }
        public string FullAddress1 { get; set; }
        public string FullAddress2 { get; set; }
        public string RoadStreetName { get; set; }
        public string LandMark { get; set; }
        public string Locality { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string Pincode { get; set; }
        public string DisasterType { get; set; }
        public string DisasterName { get; set; }
        public string DisasterDate { get; set; }
        public string NoOfPatient { get; set; }
        public string DeathToll { get; set; }
        public string AffectedArea { get; set; }
        public string DamageRs { get; set; }
        public string DamagePcent { get; set; }
        public string JSONData { get; set; }
        public string Image { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }

    public class DomicileForm_DT
    {
        public string AadhaarNumber { get; set; }
        public string ApplicantName { get; set; }
        public string FatherHusbandName { get; set; }
        public string MotherName { get; set; }
        public string Gender { get; set; }
        public string DOB { get; set; }
        public string BirthPlace { get; set; }
        public string FatherBirthPlace { get; set; }
        public string MobileNo { get; set; }
        public string EmailID { get; set; }
        public string ReasonForDomicile { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string StateName { get; set; }
        public string DistrictName { get; set; }
        public string SubDistrictName { get; set; }
        public string GramPanchayatName { get; set; }
        public string Pincode { get; set; }
        public string IsResidentofUK { get; set; }
        public string YearsInUK { get; set; }
        public string HasMomDadProperty { get; set; }
        public string DescribeProperty { get; set; }
        public string DescribeValue { get; set; }
        public string isParentEarningUK { get; set; }
        public string IfNoDescribe { get; set; }
        public string FromWhen { get; set; }
        public string TypeOfBussiness { get; set; }
        public string isParentWorkingGovt { get; set; }
        public string IfYesDistrict { get; set; }
        public string GovtDepartment { get; set; }
        public string GovtPost { get; set; }
        public string ProfileID { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public bool IsActive { get; set; }
    }

    public class FreedomFighterCertificate_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string CertificateType { get; set; }
        public string ApplicantName { get; set; }
        public string DOB { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public string Gender { get; set; }
        public string MobileNo { get; set; }
        public string AadhaarNo { get; set; }
        public string FreedomFighterName { get; set; }
        public string FreedomFighterFatherName { get; set; }
        public string Area { get; set; }
        public string FullAddress1 { get; set; }
        public string FullAddress2 { get; set; }
        public string RoadStreetName { get; set; }
        public string Landmark { get; set; }
        public string Locality { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string Pincode { get; set; }
        public string Image { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }

    public class IncomeCertificate_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string ApplicantName { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public string Gender { get; set; }
        public string AadhaarNo { get; set; }
        public string Occupation { get; set; }
        public string MobileNo { get; set; }
        public string EmailID { get; set; }
        public string Income { get; set; }
        public string IncomeInWords { get; set; }
        public string Area { get; set; }
        public string FullAddress1 { get; set; }
        public string FullAddress2 { get; set; }
        public string RoadStreetName { get; set; }
        public string Landmark { get; set; }
        public string Locality { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string Pincode { get; set; }
        public string Image { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }

    public class ResidentCertificate_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string AppType { get; set; }
        public string ApplicantName { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public string DOB { get; set; }
        public string Gender { get; set; }
        public string FatherBirthCity { get; set; }
        public string MobileNo { get; set; }
        public string EmailID { get; set; }
        public string AadhaarNo { get; set; }
        public string UKinYear { get; set; }
        public string UKinMonth { get; set; }
        public string Area { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string Pincode { get; set; }
        public string Reason { get; set; }
        public string RDistrict { get; set; }
        public string RTehsil { get; set; }
        public string PatwariArea { get; set; }
        public string RGram { get; set; }
        public string MunicipalityArea { get; set; }
        public string ParentProperty { get; set; }
        public string PropertyDate { get; set; }
        public string PropertyDetail { get; set; }
        public string ParentEarning { get; set; }
        public string ParentLiving { get; set; }
        public string LivingDate { get; set; }
        public string ParentBusiness { get; set; }
        public string GovtService { get; set; }
        public string GovtDistrict { get; set; }
        public string GovtDept { get; set; }
        public string GovtPost { get; set; }
        public string Image { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }

    public class BirthCertificate_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string RegType { get; set; }
        public string ChildName { get; set; }
        public string ChildDOB { get; set; }
        public string ChildGender { get; set; }
        public string ChildWeight { get; set; }
        public string BirthPlace { get; set; }
        public string ChildAadhaarNo { get; set; }
        public string DeliveryType { get; set; }
        public string DeliveryFacility { get; set; }
        public string ApplicantName { get; set; }
        public string ApplicantMobileNo { get; set; }
        public string Religion { get; set; }
        public string Nationality { get; set; }
        public string FatherName { get; set; }
        public string FatherEducation { get; set; }
        public string FatherOccupation { get; set; }
        public string MotherName { get; set; }
        public string MotherMAge { get; set; }
        public string MotherBAge { get; set; }
        public string TotalChild { get; set; }
        public string MotherEducation { get; set; }
        public string MotherOccupation { get; set; }
        public string ApplicantAddress { get; set; }
        public string Area { get; set; }
        public string FullAddress1 { get; set; }
        public string FullAddress2 { get; set; }
        public string RoadStreetName { get; set; }
        public string LandMark { get; set; }
        public string Locality { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string Pincode { get; set; }
        public string ApplicantPincode { get; set; }
        public string Image { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }

    public class CastCertificate_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string ApplicantName { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public string DOB { get; set; }
        public string Gender { get; set; }
        public string Religion { get; set; }
        public string Cast { get; set; }
        public string SubCast { get; set; }
        public string MobileNo { get; set; }
        public string EmailID { get; set; }
        public string AadhaarNo { get; set; }
        public string Area { get; set; }
        public string FullAddress { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string PatwariArea { get; set; }
        public string MunicipalityArea { get; set; }
        public string Pincode { get; set; }
        public string Image { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }

    public class Treefellingpermission_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string FirmFullName { get; set; }
        public string ApplicantName { get; set; }
        public string AadhaarNo { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public string Gender { get; set; }
        public string IDProof { get; set; }
        public string IDProofNo { get; set; }
        public string Nationality { get; set; }
        public string Mobileno { get; set; }
        public string Landlineno { get; set; }
        public string Emailid { get; set; }
        public string GSTNoCompany { get; set; }
        public string PortalAddress { get; set; }
        public string LandType { get; set; }
        public string Plotno { get; set; }
        public string District { get; set; }
        public string Taluka { get; set; }
        public string Village { get; set; }
        public string ChoukiName { get; set; }
        public string Pincode { get; set; }
        public string CircleName { get; set; }
        public string DFO { get; set; }
        public string ForestRangeName { get; set; }
        public string LattituteDegree { get; set; }
        public string LattituteMinute { get; set; }
        public string LattituteSecond { get; set; }
        public string LongitudeDegree { get; set; }
        public string LongitudeMinute { get; set; }
        public string LongitudeSecond { get; set; }
        public string PremisesCateory { get; set; }
        public string PremisesCatOthers { get; set; }
        public string TreeFellingReason { get; set; }
        public string GovForesrRecord { get; set; }
        public string Exempted1976 { get; set; }
        public string PremisesAreaHectere { get; set; }
        public string ZoneinKm { get; set; }
        public string TransitFrom { get; set; }
        public string TransitTo { get; set; }
        public string TransitVia { get; set; }
        public string IsNonForestLand { get; set; }
        public string IsSettingIndustry { get; set; }
        public string IsSoughtPermisson { get; set; }
        public string IsOwnershipCertificate { get; set; }
        public string IsJoinOwnership { get; set; }
        public string IsNOCJointOwner { get; set; }
        public string IsSurveyMap { get; set; }
        public string IsEnumerationlit { get; set; }
        public string IsExemptedTPA1976 { get; set; }
        public string TreeFelledNonExemptedXML { get; set; }
        public string TreeFelledExemptedXML { get; set; }
        public string Image { get; set; }
        public string Sign { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string IsLocationMapAttach { get; set; }
        public string OthercategoryReason { get; set; }
        public string Division { get; set; }
        public string CreatedOn { get; set; }
        public string TreeFelledExempted { get; set; }
        public string TreeFelledNonExempted { get; set; }
    }

    public class Contractor_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string AppliedFor { get; set; }
        public string RegAmount { get; set; }
        public string PanCard { get; set; }
        public string TinGstNo { get; set; }
        public string FdrNscNo { get; set; }
        public string OfficeNo { get; set; }
        public string FirmRegDate { get; set; }
        public string FirmType { get; set; }
        public string FirmName { get; set; }
        public string ApplicantName { get; set; }
        public string AadhaarNo { get; set; }
        public string Gender { get; set; }
        public string Nationality { get; set; }
        public string DOB { get; set; }
        public string MobileNo { get; set; }
        public string EmailId { get; set; }
        public string FullAddress { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string Pincode { get; set; }
        public string Image { get; set; }
        public string Sign { get; set; }
        public string JSONData { get; set; }
        public string PartnerDetailXML { get; set; }
        public string HeirsDXML { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }

    public class DrugLicence_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string LicenseType { get; set; }
        public string ApplicantName { get; set; }
        public string FirmName { get; set; }
        public string LicenseNo { get; set; }
        public string Gender { get; set; }
        public string EmailID { get; set; }
        public string OfficeNo { get; set; }
        public string MobileNo { get; set; }
        public string FullAddress { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string Pincode { get; set; }
        public string Image { get; set; }
        public string Sign { get; set; }
        public string PProduct { get; set; }
        public string PComposition { get; set; }
        public string PSubCategory { get; set; }
        public string PUseInternal { get; set; }
        public string PMUPreparation { get; set; }
        public string PPreparation { get; set; }
        public string PIndication { get; set; }
        public string PExpiryDate { get; set; }
        public string PackSize { get; set; }
        public string YProduct { get; set; }
        public string YComposition { get; set; }
        public string YSubCategory { get; set; }
        public string YUseInternal { get; set; }
        public string txtYIndication { get; set; }
        public string YPreparation { get; set; }
        public string YPackSize { get; set; }
        public string YDose { get; set; }
        public string YPrecaution { get; set; }
        public string BacterialCount { get; set; }
        public string YestMould { get; set; }
        public string Ecoli { get; set; }
        public string Salminella { get; set; }
        public string PAeruginosa { get; set; }
        public string SAureus { get; set; }
        public string PestsideGroup { get; set; }
        public string HeavyMetals { get; set; }
        public string Lead { get; set; }
        public string Mercury { get; set; }
        public string Arsenic { get; set; }
        public string Cadmium { get; set; }
        public string AflatoxinB1 { get; set; }
        public string AflatoxinG1 { get; set; }
        public string AflatoxinB2 { get; set; }
        public string AflatoxinG2 { get; set; }
        public string PatentXML { get; set; }
        public string ClassicalXML { get; set; }
        public string LabelNameXML { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }

    public class DrugLoanLicence_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string LicenseType { get; set; }
        public string ApplicantName { get; set; }
        public string FirmName { get; set; }
        public string LicenseNo { get; set; }
        public string Gender { get; set; }
        public string EmailID { get; set; }
        public string OfficeNo { get; set; }
        public string MobileNo { get; set; }
        public string FullAddress { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string Pincode { get; set; }
        public string Image { get; set; }
        public string Sign { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }

    public class SawMillForm_DT
    {
        public string ProfileID { get; set; }
        public string ServiceID { get; set; }
        public string RenewalType { get; set; }
        public string IndustryType { get; set; }
        public string IndustryName { get; set; }
        public string ApplicationDate { get; set; }
        public string TanPanNo { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string MDName { get; set; }
        public string MDAadhaarNo { get; set; }
        public string EstbDate { get; set; }
        public string Image { get; set; }
        public string Sign { get; set; }
        public string RegNo { get; set; }
        public string Address { get; set; }
        public string Pincode { get; set; }
        public string OfficeNo { get; set; }
        public string IndustrialArea { get; set; }
        public string MunicipalArea { get; set; }
        public string MDMobileNo { get; set; }
        public string SawDimension { get; set; }
        public string MDEMailID { get; set; }
        public string WoodType { get; set; }
        public string WoodSpecies { get; set; }
        public string WoodUsed { get; set; }
        public string WoodSource { get; set; }
        public string InstalledCapacity { get; set; }
        public string EquipmentsUsed { get; set; }
        public string PowerConsumption { get; set; }
        public string SawType { get; set; }
        public string Manufracture { get; set; }
        public string WoodConsumption { get; set; }
        public string BankName { get; set; }
        public string AccountNo { get; set; }
        public string IFSCCode { get; set; }
        public string Place { get; set; }
        public string BoardAgreement { get; set; }
        public string ConcentEstablish { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string Circle { get; set; }
        public string Division { get; set; }
        public string Range { get; set; }
        public string CreatedOn { get; set; }
    }

    public class SolvencyCertificate_DT
    {
        public string ServiceID { get; set; }
        public string ProfileID { get; set; }
        public string ApplicantName { get; set; }
        public string FatherName { get; set; }
        public string MotherName { get; set; }
        public string Gender { get; set; }
        public string AadhaarNo { get; set; }
        public string MobileNo { get; set; }
        public string DOB { get; set; }
        public string EmailID { get; set; }
        public string StatusPoint { get; set; }
        public string StatusTerm { get; set; }
        public string Area { get; set; }
        public string FullAddress1 { get; set; }
        public string FullAddress2 { get; set; }
        public string RoadStreetName { get; set; }
        public string Landmark { get; set; }
        public string Locality { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string Block { get; set; }
        public string Panchayat { get; set; }
        public string Pincode { get; set; }
        public string Image { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
    }
}
