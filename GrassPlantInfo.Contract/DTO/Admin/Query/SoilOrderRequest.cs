/*
 * Filter request for soil orders by id and name, with paging.
 */
namespace GrassPlantInfo.Contract.DTO.Admin.Query
{
	public class SoilOrderRequest : RequestBase
	{
        public int SoilOrderID { get; set; }
        public string Name { get; set; }
	}
}
