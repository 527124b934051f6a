/*
 * Filter requests for plants, genera and families. Each adds an id and a name filter to the shared
 * paging fields of RequestBase.
 */
namespace GrassPlantInfo.Contract.DTO.Admin.Query
{
	public class PlantRequest : RequestBase
	{
        public int GeneraID { get; set; }

        public string PlantName { get; set; }

	    /// <summary>
	    /// An int defaulting to 0, so "no family chosen" and family id 0 cannot be told apart.
	    /// </summary>
	    public int FamilyID { get; set; }
	}

	public class PlantGeneraRequest : RequestBase
	{
        public int GeneraID { get; set; }
        public string GeneraName { get; set; }

	    public int FamilyID { get; set; }
	}

	public class PlantFamilyRequest : RequestBase
	{
        public int FamilyID { get; set; }

        public string Name { get; set; }
	}
}
