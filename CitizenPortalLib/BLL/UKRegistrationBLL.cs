using System.Data;
using CitizenPortalLib.DAL;

namespace CitizenPortalLib.BLL
{
    public class UKRegistrationBLL
    {
        public DataTable GetUKDistrict(string StateCode)
        {
            return DBHelper.ExecuteDataTable("GetDistrictSP", "@StateCode", StateCode);
        }

        public DataTable GetUKBlock(string DistrictCode)
        {
            return DBHelper.ExecuteDataTable("GetUKBlockSP", "@DistrictCode", DistrictCode);
        }

        public DataTable GetUKPanchayat(string SubDistrictCode)
        {
            return DBHelper.ExecuteDataTable("GetUKPanchayatSP", "@SubDistrictCode", SubDistrictCode);
        }
    }
}
