using System.Data;
using CitizenPortalLib.DAL;
using CitizenPortalLib.DataStructs;

namespace CitizenPortalLib.BLL
{
    public class DeathBLL
    {
        public DataTable Insert(Death_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("DeathRegistration", Data, Columns, "Name", null, null);
        }
    }
}
