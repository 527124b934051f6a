/*
 * Filter requests for model data and roles, both built on the shared paging base.
 */
namespace GrassPlantInfo.Model.DTO.Admin.Query
{
	public class ModelDataRequest : Contract.DTO.Admin.Query.RequestBase
	{
        /// <summary>
        /// Uses the same plot-name and year filters as the sample requests.
        /// </summary>
        public string SamplePlotName { get; set; }

        public string Year { get; set; }

	}

    public class RolesRequest : Contract.DTO.Admin.Query.RequestBase
    {
        public string RoleName { get; set; }
    }
}
