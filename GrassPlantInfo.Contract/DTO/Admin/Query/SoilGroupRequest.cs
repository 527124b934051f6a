/*
 * Filter request for soil groups, with paging inherited from RequestBase.
 */
namespace GrassPlantInfo.Contract.DTO.Admin.Query
{
    public class SoilGroupRequest : RequestBase
	{
	    public int SoilGroupID { get; set; }

        public string SoilGroupName { get; set; }

	    public int SoilOrderID { get; set; }
	}
}
