/*
 * Defines the shared paging base and the filter objects used by the admin list queries. Each
 * request inherits Id, pageSize and pageIndex and adds its own filter fields.
 */
namespace GrassPlantInfo.Contract.DTO.Admin.Query
{
	/// <summary>
	/// All three fields are ints that default to 0 when a client omits them. How 0 is treated is up
	/// to the query code.
	/// </summary>
	public class RequestBase
	{
		public int Id { get; set; }
		public int pageSize { get; set; }
		public int pageIndex { get; set; }
	}

	/// <summary>
	/// These filters are strings. The matching ids on GenusRequest and FamilyRequest are ints.
	/// </summary>
	public class BiohazardRequest : RequestBase
	{
		public string BioName { get; set; }
		public string OrderId { get; set; }
		public string FamilyId { get; set; }
		public string GenusId { get; set; }
	}

	public class GenusRequest : RequestBase
	{
		public int OrderId { get; set; }
		public int FamilyId { get; set; }
		public string Name { get; set; }
	}

	public class OrderRequest : RequestBase
	{
		public int OrderID { get; set; }
		public string Name { get; set; }
	}

	public class FamilyRequest : RequestBase
	{
		public int OrderId { get; set; }
		public string Name { get; set; }
	}

	public class SoilSampleRequest : RequestBase
	{
		public string SamplePlotName { get; set; }
		public string Year { get; set; }
	}

	/// <summary>
	/// Carries order, group and subgroup ids side by side, each defaulting to 0 when not supplied.
	/// </summary>
	public class SoilSubGroupRequest : RequestBase
	{
		public int SoilOrderID { get; set; }
		public string SoilSubGroupName { get; set; }
		public int SoilGroupID { get; set; }
        public int SoilSubGroupID { get; set; }
    }

	public class FunctionRequest : RequestBase
	{
		public int FunctionID { get; set; }
		public string FunctionName { get; set; }
	}
}
