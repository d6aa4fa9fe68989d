using System.Data;
using CitizenPortalLib.DAL;

namespace CitizenPortalLib.BLL
{
    public class KioskRegistrationBLL
    {
        /// <param name="Culture">the caller's language code; the masters hold their names in one language.</param>
        public KioskRegistrationBLL(string Culture)
        {
        }

        public DataTable GetState()
        {
            return DBHelper.ExecuteDataTable("GetStateSP");
        }

        /// <summary>The services whose name contains SvcName.</summary>
        public DataTable GetServiceName(string SvcName)
        {
            return DBHelper.ExecuteDataTable("GetServiceNameSP", "@SvcName", SvcName);
        }

        public DataTable GetVillageFromSubDistrict(string SubDistrictCode)
        {
            return DBHelper.ExecuteDataTable("GetVillageFromSubDistrictSP", "@SubDistrictCode", SubDistrictCode);
        }
    }
}
