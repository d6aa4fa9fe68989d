<%@ WebService Language="C#" Class="MigrationCertITI" %>
// Stand-in for the ITI certificate web service (the real one can't be had here): it answers the three SOAP calls of
// CitizenPortal.DALLERO.MigrationCertITI from the students in students.xml beside it (one row per student and year);
// an unknown registration number gives an empty table.
using System;
using System.Data;
using System.Web;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class MigrationCertITI : WebService
{
    [WebMethod]
    public DataSet MigrationCertificate(string RegistrationNumber, string AcademicYear)
    {
        return Find(r => r["RegistrationNumber"].Equals(RegistrationNumber) && r["AcademicYear"].Equals(AcademicYear),
            "RegistrationNumber", "StudentName", "FatherName", "ITIName", "Course", "AcademicYear", "Result");
    }

    [WebMethod]
    public DataSet ViewStudentDetails(string RegistrationNumber, string Course, string UniqueID)
    {
        return Find(r => r["RegistrationNumber"].Equals(RegistrationNumber) && r["Course"].Equals(Course) && r["UniqueID"].Equals(UniqueID),
            "RegistrationNumber", "UniqueID", "StudentName", "FatherName", "ITIName", "Course");
    }

    [WebMethod]
    public DataSet ProvisionalCertificateYearly(string RegistrationNumber)
    {
        return Find(r => r["RegistrationNumber"].Equals(RegistrationNumber),
            "RegistrationNumber", "StudentName", "Course", "AcademicYear", "Year", "Marks", "MaxMarks", "Result");
    }

    // The rows of students.xml that match, with the given columns (repeated rows once).
    static DataSet Find(Func<DataRow, bool> match, params string[] columns)
    {
        var data = new DataSet();
        data.ReadXml(HttpContext.Current.Server.MapPath("~/ITI/students.xml"));
        DataTable students = data.Tables["Student"], found = students.Clone();
        foreach (DataRow r in students.Rows)
            if (match(r)) found.ImportRow(r);
        var result = new DataSet();
        result.Tables.Add(new DataView(found).ToTable("Student", true, columns));
        return result;
    }
}
