/*
 * Looks up, through one ControlButtonDAL, the button settings for a request path and role, and
 * returns the DAL's result unchanged.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DAL.Admin;
using GrassPlantInfo.Model.DTO.Admin;

namespace GrassPlantInfo.Service
{
    public static class ControlButtonService
    {
        //按钮DAL
        private static readonly ControlButtonDAL dal = new ControlButtonDAL();

        public static ControlButtonDto GetButtonDisplay(string RequestPath, int RoleID)
        {
            return dal.GetButtonDisplay(RequestPath, RoleID);
        }
    }
}
