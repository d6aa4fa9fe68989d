using System.Data;
using CitizenPortalLib.DAL;
using CitizenPortalLib.DataStructs;

namespace CitizenPortalLib.BLL
{
    public class ForestBLL
    {
        public DataTable GetDivisionList()
        {
            return DBHelper.ExecuteDataTable("GetDivisionListSP");
        }

        public DataTable InsertAnglingData(AnglingForm_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("AnglingForm", Data, Columns, "FullName", "MobileNo", "EmailID");
        }

        public DataTable InsertTrackingData(TrackingForm_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("TrackingForm", Data, Columns, "FullName", "MobileNo", "EmailID");
        }

        public DataTable InsertUttrajiviCertificateData(UttrajiviCertificate_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("UttrajiviCertificate", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }

        public DataTable InsertBirthCertificateData(BirthCertificate_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("BirthCertificate", Data, Columns, "ApplicantName", "ApplicantMobileNo", null);
        }

        public DataTable InsertCastCertificateData(CastCertificate_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("CastCertificate", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }

        public DataTable InsertDrugData(DrugLicence_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("DrugLicence", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }

        public DataTable InsertDrugLoanData(DrugLoanLicence_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("DrugLoanLicence", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }

        public DataTable InsertCharacterCertificateData(CharacterCertificate_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("CharacterCertificate", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }

        public DataTable InsertConstructionNocData(ConstructionNoc_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("ConstructionNoc", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }

        public DataTable InsertDeathCertificateData(DeathCertificate_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("DeathCertificate", Data, Columns, "ApplicantName", "ApplicantMobileNo", null);
        }

        public DataTable InsertDisabilityPensionData(DisabilityPension_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("DisabilityPension", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }

        public DataTable InsertSawMillData(SawMillForm_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("SawMill", Data, Columns, "MDName", "MDMobileNo", "MDEMailID");
        }

        public DataTable InsertSolvencyCertificateData(SolvencyCertificate_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("SolvencyCertificate", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }

        public DataTable InsertFellingPermissionData(Treefellingpermission_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("TreeFellingPermission", Data, Columns, "ApplicantName", "Mobileno", "Emailid");
        }

        public DataTable InsertContractorData(Contractor_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("ContractorRegistration", Data, Columns, "ApplicantName", "MobileNo", "EmailId");
        }

        public DataTable InsertDisasterCompensationData(DisasterCompensation_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("DisasterCompensation", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }

        public DataTable InsertFreedomFighterData(FreedomFighterCertificate_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("FreedomFighterCertificate", Data, Columns, "ApplicantName", "MobileNo", null);
        }

        public DataTable InsertIncomeCertificateData(IncomeCertificate_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("IncomeCertificate", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }

        public DataTable InsertResidentCertificateData(ResidentCertificate_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("ResidentCertificate", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }
    }
}
