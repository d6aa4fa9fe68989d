using System.ServiceModel;
using CitizenPortalLib.DataStructs;

namespace CitizenPortalLib.ServiceInterface
{
    /// <summary>The common services of the grievance cell: masters as JSON lists, and lodging a grievance.</summary>
    [ServiceContract]
    public interface IJKService
    {
        [OperationContract]
        string GetState();

        [OperationContract]
        string GetDistrict(string prefix, string StateCode);

        [OperationContract]
        string GetBlock(string prefix, string DistrictCode);

        [OperationContract]
        string GetPanchayat(string prefix, string SubDistrictCode);

        [OperationContract]
        string InsertGrievanceData(Grievance_DT Data);

        [OperationContract]
        string BindDept(string prefix);

        [OperationContract]
        string GetGrievanceTypes();
    }
}
