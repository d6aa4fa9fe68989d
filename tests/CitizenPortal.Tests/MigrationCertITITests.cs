using System;
using System.Data;
using System.Linq;
using System.Threading;
using CitizenPortal.DALLERO;
using Xunit;

namespace CitizenPortal.Tests
{
    /// <summary>The ITI certificate service client against its stand-in (stubs/ITI/MigrationCertITI.asmx).</summary>
    public class MigrationCertITITests
    {
        static MigrationCertITI Client() => new MigrationCertITI { Url = Site.Stubs + "/ITI/MigrationCertITI.asmx" };

        static string[] Rows(DataSet ds) => ds.Tables[0].Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();

        [Fact]
        public void SynchronousCallsAnswerTheStudentsRows()
        {
            var iti = Client();
            Assert.Equal(new[] { "ITI2021001|Aman Kumar|Ravi Kumar|Govt ITI Jammu|Electrician|2022-23|Pass" },
                Rows(iti.MigrationCertificate("ITI2021001", "2022-23")));
            Assert.Equal(new[] { "ITI2022014|UID2014|Sana Mir|Bashir Mir|Govt ITI Srinagar|COPA" },
                Rows(iti.ViewStudentDetails("ITI2022014", "COPA", "UID2014")));
            Assert.Equal(new[] { "2021-22", "2022-23" },
                iti.ProvisionalCertificateYearly("ITI2021001").Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["AcademicYear"]));
            Assert.Empty(Rows(iti.ProvisionalCertificateYearly("ITI9999999")));
        }

        [Fact]
        public void AsyncCallRaisesCompletedWithTheRows()
        {
            var iti = Client();
            ProvisionalCertificateYearlyCompletedEventArgs args = null;
            var done = new ManualResetEvent(false);
            iti.ProvisionalCertificateYearlyCompleted += (s, e) => { args = e; done.Set(); };
            iti.ProvisionalCertificateYearlyAsync("ITI2022014", "state");
            Assert.True(done.WaitOne(TimeSpan.FromMinutes(1)));
            Assert.Equal("state", args.UserState);
            Assert.Equal(new[] { "ITI2022014|Sana Mir|COPA|2022-23|1|367|500|Pass" }, Rows(args.Result));
        }
    }
}
