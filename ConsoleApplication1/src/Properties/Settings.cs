/*
 * Application settings: one shared, synchronised instance exposes a read-only, application-scoped
 * web service address.
 */
using System.Configuration;

namespace ConsoleApplication1.Properties
{
    /// <summary>
    /// 程序设置
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so settings can be read from several threads.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// 短信/升级服务地址
        /// </summary>
        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://127.0.0.1:8765/Service.asmx")]
        public string ConsoleApplication1_update_Service
        {
            // Comes from the configuration file when present, otherwise from the
            // DefaultSettingValue attribute.
            get { return (string)this["ConsoleApplication1_update_Service"]; }
        }
    }
}
