using System.Data;
using CitizenPortalLib.DAL;
using CitizenPortalLib.DataStructs;

namespace CitizenPortalLib.BLL
{
    public class RentDeedBAL
    {
        public DataTable InsertData(HouseRent_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("HouseRentDeed", Data, Columns, "TenantName", "TenantMobile", "TenantEmail");
        }

        /// <summary>The deed AppID, for a party (tenant or landlord) of the given Aadhaar number (UID).</summary>
        public DataTable HouseRentDTL(string AppID, string UID)
        {
            return DBHelper.ExecuteDataTable("HouseRentDTLSP", "@AppID", AppID, "@UID", UID);
        }
    }
}
