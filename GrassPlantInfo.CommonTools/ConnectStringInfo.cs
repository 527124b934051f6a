/*
 * Exposes the grass database connection string from the application configuration.
 */
using System.Configuration;
using GrassPlantInfo.Utility;

namespace GrassPlantInfo.CommonTools
{
  public class ConnectStringInfo
  {
    public static string GrassPlantConnstring
    {
      get
      {
        // The config entry is read anew on every access; nothing is cached.
        return ConfigurationManager.ConnectionStrings["GrassDBconnstr"].ToStr();
      }
    }
  }
}
