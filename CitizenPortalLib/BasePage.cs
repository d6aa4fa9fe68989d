namespace CitizenPortalLib
{
    /// <summary>The base of the portal's pages.</summary>
    public class BasePage : System.Web.UI.Page
    {
    }

    /// <summary>The base of the grievance cell's admin pages.</summary>
    public class AdminBasePage : BasePage
    {
        protected string LoginID = "";
    }
}
