namespace CitizenPortalLib.SMSServiceReference
{
    /// <summary>An SMS to send: the message and the mobile number(s) it goes to.</summary>
    public class SMS
    {
        public string MobileNos { get; set; }
        public string Message { get; set; }
    }
}
