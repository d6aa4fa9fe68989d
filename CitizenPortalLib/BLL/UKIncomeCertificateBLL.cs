using System.Data;
using CitizenPortalLib.DAL;
using CitizenPortalLib.DataStructs;

namespace CitizenPortalLib.BLL
{
    public class UKIncomeCertificateBLL
    {
        public DataTable InsertUKInComeCertificate(UKIncomeCertificate_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("UKIncomeCertificate", Data, Columns, "FullName", "MobileNo", "EmailId");
        }
    }
}
