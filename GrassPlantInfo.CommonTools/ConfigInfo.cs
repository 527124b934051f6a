using GrassPlantInfo.Utility;
namespace GrassPlantInfo.CommonTools
{
  /// <summary>
  /// 配置文件对象
  /// </summary>
  public class ConfigInfo
  {
    /// <summary>
    /// aes加密key
    /// </summary>
    public static string AESEncryptKey
    {
      // Read from app settings on every access, so a changed config value takes effect without a
      // restart; nothing is cached here.
      get { return AppSettingsHelper.Get("AESEncryptKey"); }
    }
    /// <summary>
    /// aes加密iv
    /// </summary>
    public static string AESEncryptIV
    {
      get { return AppSettingsHelper.Get("AESEncryptIV"); }
    }
    /// <summary>
    /// 是否记录日志
    /// </summary>
    public static bool IsLog
    {
      // The raw setting text goes through ToBool, so IsLog holds whatever that conversion makes of
      // a missing or non-boolean value.
      get { return AppSettingsHelper.Get("IsLog").ToBool(); }
    }
    /// <summary>
    /// 后台域名
    /// </summary>
    public static string AdminHost
    {
      get { return AppSettingsHelper.Get("AdminHost"); }
    }
    /// <summary>
    /// 图片路径
    /// </summary>
    public static string ImgPath
    {
      get { return AppSettingsHelper.Get("ImgPath"); }
    }
    /// <summary>
    /// 是否是作者
    /// </summary>
    public static bool IsAhthor
    {
      // Keeps the key spelling "IsAhthor"; the config entry must match it exactly.
      get { return AppSettingsHelper.Get("IsAhthor").ToBool(); }
    }
  }
}
