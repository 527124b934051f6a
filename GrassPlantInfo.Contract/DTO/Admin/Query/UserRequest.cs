/*
 * Filter request for users by id, user name and login name.
 */
namespace GrassPlantInfo.Contract.DTO.Admin.Query
{
	public class UserRequest : RequestBase
	{
		public int UserID { get; set; }
		public string UserName { get; set; }
		public string LoginName { get; set; }
		
	}
}
