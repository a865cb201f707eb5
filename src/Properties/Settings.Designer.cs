namespace Fiscalizador_VE.Properties
{
    /// <summary>
    /// Configuración de la aplicación (App.config).
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>Último puerto conectado; frmConexión lo preselecciona.</summary>
        [global::System.Configuration.UserScopedSetting]
        [global::System.Configuration.DefaultSettingValue("")]
        public string s_Puerto
        {
            get { return (string)this["s_Puerto"]; }
            set { this["s_Puerto"] = value; }
        }

        /// <summary>1 usa los servicios de producción; otro valor, los de prueba.</summary>
        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.DefaultSettingValue("1")]
        public int tipo_ws => (int)this["tipo_ws"];

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValue("http://localhost:8731/asociacion/AssociationService.asmx")]
        public string Fiscalizador_VE_ws_asociacion_AssociationService => (string)this["Fiscalizador_VE_ws_asociacion_AssociationService"];

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValue("http://localhost:8731/test/asociacion/AssociationService.asmx")]
        public string Fiscalizador_VE_ws_asociacion_test_AssociationService => (string)this["Fiscalizador_VE_ws_asociacion_test_AssociationService"];

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValue("http://localhost:8731/clientefinal/FinalClientService.asmx")]
        public string Fiscalizador_VE_ws_clientefinal_FinalClientService => (string)this["Fiscalizador_VE_ws_clientefinal_FinalClientService"];

        [global::System.Configuration.ApplicationScopedSetting]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValue("http://localhost:8731/test/clientefinal/FinalClientService.asmx")]
        public string Fiscalizador_VE_ws_clientefinal_test_FinalClientService => (string)this["Fiscalizador_VE_ws_clientefinal_test_FinalClientService"];
    }
}
