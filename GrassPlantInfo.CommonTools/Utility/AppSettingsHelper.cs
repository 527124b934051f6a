/*
 * Reads one appSettings value from the application's config file by key; a missing key gives null.
 */
using System.Configuration;

namespace GrassPlantInfo.Utility
{
    /// <summary>
    /// 读取 appSettings
    /// </summary>
    public static class AppSettingsHelper
    {
        public static string Get(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
