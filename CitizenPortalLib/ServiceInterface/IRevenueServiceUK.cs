using System.Collections.Generic;
using System.ServiceModel;
using CitizenPortalLib.DataStructs;

namespace CitizenPortalLib.ServiceInterface
{
    /// <summary>The operations of RevenueServiceUK (its partial files in 002_CitizenPortalServices/src/CitizenPortalServices/Revenue).</summary>
    [ServiceContract]
    public interface IRevenueServiceUK
    {
        [OperationContract]
        string InsertTrackingData(TrackingForm_DT Data);

        [OperationContract]
        string InsertUKInComeCertificate(UKIncomeCertificate_DT ObjUKIncomeCertificate_DT);

        [OperationContract]
        string InsertUttrajiviCertificateData(UttrajiviCertificate_DT Data);

        [OperationContract]
        string RentHouseDtl(string AppID, string UID);

        [OperationContract]
        string SaleOfHouse(SaleOfHouse_DT OBJModel);

        [OperationContract]
        string SaleOfHouseDtl(string AppID, string UID);

        [OperationContract]
        void SendSMS(string MobileNo, string Message);

        [OperationContract]
        string HouseRent(HouseRent_DT OBJModel);

        [OperationContract]
        string GetDivisionList();

        [OperationContract]
        string InsertAnglingData(AnglingForm_DT Data);

        [OperationContract]
        string BirthCertificate(Birth_DT Data);

        [OperationContract]
        string DeathCertificate(Death_DT Data);

        [OperationContract]
        void DoWork();

        [OperationContract]
        string GetUKBlock(string prefix, string DistrictCode);

        [OperationContract]
        string GetUKDistrict(string prefix, string StateCode);

        [OperationContract]
        string GetUKPanchayat(string prefix, string SubDistrictCode);

        [OperationContract]
        List<string> GetServiceName(string prefix, string SvcName);

        [OperationContract]
        string GetState(string prefix);

        [OperationContract]
        string GetVillage(string prefix, string SubDistrictCode);

        [OperationContract]
        string InsertCharacterCertificateData(CharacterCertificate_DT Data);

        [OperationContract]
        string InsertConstructionNocData(ConstructionNoc_DT Data);

        [OperationContract]
        string InsertDeathCertificateData(DeathCertificate_DT Data);

        [OperationContract]
        string InsertDisabilityPensionData(DisabilityPension_DT Data);

        [OperationContract]
        string InsertDisasterCompensationData(DisasterCompensation_DT Data);

        [OperationContract]
        string InsertDomicileData(DomicileForm_DT Data);

        [OperationContract]
        string InsertFreedomFighterData(FreedomFighterCertificate_DT Data);

        [OperationContract]
        string InsertIncomeCertificateData(IncomeCertificate_DT Data);

        [OperationContract]
        string InsertResidentCertificateData(ResidentCertificate_DT Data);

        [OperationContract]
        string InsertBirthCertificateData(BirthCertificate_DT Data);

        [OperationContract]
        string InsertCastCertificateData(CastCertificate_DT Data);

        [OperationContract]
        string InsertFellingPermissionData(Treefellingpermission_DT Data);

        [OperationContract]
        string InsertContractorData(Contractor_DT Data);

        [OperationContract]
        string InsertDrugData(DrugLicence_DT Data);

        [OperationContract]
        string InsertDrugLoanData(DrugLoanLicence_DT Data);

        [OperationContract]
        string InsertSawMillData(SawMillForm_DT Data);

        [OperationContract]
        string InsertSolvencyCertificateData(SolvencyCertificate_DT Data);
    }
}
