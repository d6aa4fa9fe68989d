using System.Configuration;

namespace CitizenPortal.Properties
{
    /// <summary>The site's application settings, read from applicationSettings in web.config.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://127.0.0.1:8082/ITI/MigrationCertITI.asmx")]
        public string CitizenPortal_DALLERO_MigrationCertITI
        {
            get { return (string)this["CitizenPortal_DALLERO_MigrationCertITI"]; }
        }
    }
}
