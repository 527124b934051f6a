/*
 * Defines two constant strings named as session keys, shared as compile-time constants.
 */
namespace GrassPlantInfo.CommonTools
{
  public static class GlobolClass
  {
    public const string VeryfyCodeSessionName = "Drive_VeryfyCode_Session";
    public const string LoginSessionName = "Login_Times_Session";
  }
}
