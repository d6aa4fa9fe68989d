using System.Collections.Specialized;
using System.Configuration;
using System.Net;

namespace CitizenPortalLib
{
    /// <summary>Sends SMS through the SMS gateway whose URL is the setting SMSGatewayURL.</summary>
    public class EMailSMS
    {
        public void sendsms(string MobileNo, string Message, string TemplateID)
        {
            Post(new NameValueCollection { { "mobileno", MobileNo }, { "message", Message }, { "templateid", TemplateID } });
        }

        public void sendsms(string MobileNo, string Message, string ServiceID, string ApplicationID, string ProfileID)
        {
            Post(new NameValueCollection { { "mobileno", MobileNo }, { "message", Message }, { "serviceid", ServiceID }, { "appid", ApplicationID }, { "profileid", ProfileID } });
        }

        private static void Post(NameValueCollection values)
        {
            using (WebClient client = new WebClient())
            {
                client.UploadValues(ConfigurationManager.AppSettings["SMSGatewayURL"], values);
            }
        }
    }
}
