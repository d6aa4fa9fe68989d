#pragma warning disable 1591

namespace CitizenPortal.DALLERO {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void ViewStudentDetailsCompletedEventHandler(object sender, ViewStudentDetailsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void ProvisionalCertificateYearlyCompletedEventHandler(object sender, ProvisionalCertificateYearlyCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void MigrationCertificateCompletedEventHandler(object sender, MigrationCertificateCompletedEventArgs e);
}

#pragma warning restore 1591
