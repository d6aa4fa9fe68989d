using System;
using System.Collections.Generic;
using CitizenPortalLib;
using log4net;

namespace CitizenPortal.Services
{
    /// <summary>What the services share (moved here from JKService): the values of the Session header, SMS, mail and the result they answer.</summary>
    public class ServiceBase
    {
        private static readonly ILog m_Log = LogManager.GetLogger(typeof(ServiceBase));

        protected string GetCulture(List<Tuple<string, string>> SessionTuple)
        {
            string CurrentCulture = GetTupleValue(SessionTuple, "CurrentCulture");
            string lang = "1";
            if (CurrentCulture == "hi-IN")
            {
                lang = "2";
            }
            return lang;
        }

        protected string GetKioskID(List<Tuple<string, string>> SessionTuple)
        {
            return GetTupleValue(SessionTuple, "ID");
        }
        protected string GetTupleValue(List<Tuple<string, string>> SessionTuple, string Key)
        {
            string Value = "";
            for (int dc = 0; dc < SessionTuple.Count; dc++)
            {
                if (SessionTuple[dc].Item1.ToUpper() == Key.ToUpper())
                {
                    Value = SessionTuple[dc].Item2;
                    break;
                }
            }
            return Value;
        }
        protected void SendSMS(string MobileNo, string Message)
        {
           
                 EMailSMS objSMS = new EMailSMS();
                 objSMS.sendsms(MobileNo, Message, "NOTAPPLICABLE");
        }
        protected void SendSMS(string MobileNo, string Message, string ServiceID, string ApplicationID, string ProfileID )
        {

            EMailSMS objSMS = new EMailSMS();
            objSMS.sendsms(MobileNo, Message, ServiceID, ApplicationID, ProfileID);
        }
        protected void SendMail(string MailID, string CCMailID,string BCCMailID, string Subject, string MailText, string ServiceID, string ApplicationID, string ProfileID)
        {
            try
            {
                if (MailID != "" && Subject != "" && MailText != "")
                {
                    CommonUtility.SendEmailWithAttachment(ServiceID, ApplicationID, ProfileID, MailID, CCMailID, BCCMailID, Subject, MailText, true, null);

                }
            }
            catch (Exception e)
            {
                m_Log.Error("Mail of application " + ApplicationID + " to " + MailID + " not sent", e);
            }
        }
        public class ServiceResult
        {
            public string AppID { get; set; } 
            public string RefundID { get; set; }
            public string Status { get; set; }
            public int intStatus { get; set; }
            public string EditAppID { get; set; } 
        }
    }
}
