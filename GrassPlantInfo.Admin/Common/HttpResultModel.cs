/*
 * Pairs a numeric code and message with an arbitrary data payload.
 */
namespace GrassPlantInfo.Admin.Common
{
    public class HttpResultModel
    {

        public int Code { get; set; }
        public string Msg { get; set; }
        public object Data { get; set; }
    }
}
