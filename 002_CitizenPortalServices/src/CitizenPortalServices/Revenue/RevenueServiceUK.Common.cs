using System;
using System.Data;
using System.IO;
using CitizenPortalLib.SMSServiceReference;

namespace CitizenPortal.Services
{
    /// <summary>
    /// What the partial files of RevenueServiceUK use and do not write: the Session header values, SendMail and
    /// ServiceResult come from ServiceBase (shared with JKService); the status names, the SMS and the detail XML are here.
    /// </summary>
    public partial class RevenueServiceUK : ServiceBase
    {
        public enum enumStatus { Error, Success }

        /// <summary>Hands the message to the SMS gateway, as JKService sends its SMS.</summary>
        private void SendSMSTo(SMS Sms)
        {
            base.SendSMS(Sms.MobileNos, Sms.Message);
        }

        private string GetAnglingDetailXML(string Data)
        {
            return GetDetailXML("TBAnglingDetailXML", Data, "SNO", "Name", "FatherName", "Age", "Gender", "IDProof", "IDProofDetail");
        }

        private string GetTrackerDetailXML(string Data)
        {
            return GetDetailXML("TBTrackerDetailXML", Data, "SNO", "Name", "Gender", "Age", "Nationality", "IDProof", "IDProofDetail");
        }

        private string GetPartnerDetailXML(string Data)
        {
            return GetDetailXML("TBPartnerDetailXML", Data, "SNO", "PartnerName", "FatherName", "Address", "MobileNo", "Share");
        }

        private string GetPatentXML(string Data)
        {
            return GetDetailXML("TBPatentXML", Data, "SNO", "ProductName", "Composition", "PackSize");
        }

        private string GetClassicalXML(string Data)
        {
            return GetDetailXML("TBClassicalXML", Data, "SNO", "ProductName", "Reference", "PackSize");
        }

        private string GetLabelXML(string Data)
        {
            return GetDetailXML("TBLabelXML", Data, "SNO", "LabelName");
        }

        /// <summary>The rows of Data (split on '#', their fields on ',') as the XML of a DataTable of the given name and
        /// columns, as GetTreeFelledExemptedXML writes it.</summary>
        private static string GetDetailXML(string TableName, string Data, params string[] Columns)
        {
            DataTable Table = new DataTable(TableName);
            foreach (string Column in Columns)
            {
                Table.Columns.Add(new DataColumn(Column, typeof(System.String)));
            }
            foreach (string Line in Data.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] Act = Line.Split(new char[] { ',' }, StringSplitOptions.None);
                DataRow Row = Table.NewRow();
                for (int i = 0; i < Columns.Length && i < Act.Length; i++)
                {
                    Row[i] = Act[i];
                }
                Table.Rows.Add(Row);
            }
            StringWriter writer = new StringWriter();
            Table.WriteXml(writer);
            return writer.ToString().Replace("\r", "").Replace("\n", "");
        }
    }
}
