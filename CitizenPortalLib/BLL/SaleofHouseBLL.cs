using System.Data;
using CitizenPortalLib.DAL;
using CitizenPortalLib.DataStructs;

namespace CitizenPortalLib.BLL
{
    public class SaleofHouseBLL
    {
        public DataTable InsertData(SaleOfHouse_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("SaleOfHouse", Data, Columns, "VendeeName", "VendeeMobile", "VendeeEmail");
        }

        /// <summary>The sale agreement AppID, for a party (vendee or vendor) of the given Aadhaar number (UID).</summary>
        public DataTable HouseSaleDTL(string AppID, string UID)
        {
            return DBHelper.ExecuteDataTable("HouseSaleDTLSP", "@AppID", AppID, "@UID", UID);
        }
    }
}
