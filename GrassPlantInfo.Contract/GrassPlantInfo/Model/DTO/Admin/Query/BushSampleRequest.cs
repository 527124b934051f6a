/*
 * Two sample-list filters with the same shape. They sit in another namespace but inherit paging
 * from the Contract RequestBase.
 */
namespace GrassPlantInfo.Model.DTO.Admin.Query
{
    public class BushSampleRequest : Contract.DTO.Admin.Query.RequestBase
	{
        public string SamplePlotName { get; set; }

        /// <summary>
        /// Year is a string, matching the Year type on the sample DTOs.
        /// </summary>
        public string Year { get; set; }
	}

    public class GrassSampleRequest : Contract.DTO.Admin.Query.RequestBase
    {
        public string SamplePlotName { get; set; }

        public string Year { get; set; }
    }
}
