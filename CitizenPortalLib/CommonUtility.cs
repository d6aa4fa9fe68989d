using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;

namespace CitizenPortalLib
{
    public static class CommonUtility
    {
        /// <summary>Sends a mail through the SMTP settings of the configuration (system.net/mailSettings).</summary>
        public static void SendEmailWithAttachment(string ServiceID, string ApplicationID, string ProfileID, string MailID, string CCMailID,
            string BCCMailID, string Subject, string MailText, bool IsBodyHtml, string AttachmentPath)
        {
            using (MailMessage mail = new MailMessage())
            using (SmtpClient client = new SmtpClient())
            {
                // Mono's SmtpClient does not read the delivery method and pickup folder of the configuration: set them.
                SmtpSection smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                client.DeliveryMethod = smtp.DeliveryMethod;
                client.PickupDirectoryLocation = smtp.SpecifiedPickupDirectory.PickupDirectoryLocation;
                mail.To.Add(MailID);
                if (!string.IsNullOrEmpty(CCMailID)) mail.CC.Add(CCMailID);
                if (!string.IsNullOrEmpty(BCCMailID)) mail.Bcc.Add(BCCMailID);
                mail.Subject = Subject;
                mail.Body = MailText;
                mail.IsBodyHtml = IsBodyHtml;
                if (AttachmentPath != null) mail.Attachments.Add(new Attachment(AttachmentPath));
                client.Send(mail);
            }
        }
    }
}
