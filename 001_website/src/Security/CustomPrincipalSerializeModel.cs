namespace CitizenPortal.Security
{
    /// <summary>The user data kept in the forms authentication ticket.</summary>
    public class CustomPrincipalSerializeModel
    {
        public string UserID { get; set; }
        public string LoginID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string[] roles { get; set; }
    }
}
