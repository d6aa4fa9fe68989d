using System;

namespace CitizenPortalLib.DataStructs
{
    /// <summary>A grievance as the grievance form and JKService lodge it (the columns of GrievanceDetails).</summary>
    public class Grievance_DT
    {
        public string GrievanceType { get; set; }
        public string Department { get; set; }
        public string ApplicantName { get; set; }
        public string Gender { get; set; }
        public string MobileNo { get; set; }
        public string EmailID { get; set; }
        public string CitizenType { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Country { get; set; }
        public string OtherCountry { get; set; }
        public string StateCode { get; set; }
        public string DistrictCode { get; set; }
        public string OtherDistrict { get; set; }
        public string Constituency { get; set; }
        public string Pincode { get; set; }
        public string LodgedEarlier { get; set; }
        public string GrievanceID { get; set; }
        public string GrievanceDate { get; set; }
        public string GrievanceMobile { get; set; }
        public string GrievanceDetail { get; set; }
        public string UploadedFile { get; set; }
        public string JSONData { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Age { get; set; }
        public string Region { get; set; }
        public string IsAnonymous { get; set; }
        public string Jurisdiction { get; set; }
    }
}
