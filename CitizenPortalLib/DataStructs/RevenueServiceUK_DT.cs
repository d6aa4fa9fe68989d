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
}
