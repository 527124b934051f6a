/*
 * Reads base information entries with their images, always restricted to the Common category of
 * EnumBaseInfo.
 */
using GrassPlantInfo.Contract.DTO.Web;
using GrassPlantInfo.DAL.Web;
using GrassPlantInfo.Model.Enum;
using System.Collections.Generic;

namespace GrassPlantInfo.Service.Web
{
    public class BaseInfoService
    {
        static readonly BaseInfoDAL dal = new BaseInfoDAL();

        public static List<BaseInfoDto> GetBaseInfoWithImgByType()
        {
            // The category is fixed, so callers cannot request any other EnumBaseInfo type.
            return dal.GetBaseInfoWithImgByType(EnumBaseInfo.Common);
        }
        
        public static BaseInfoDto GetSingleWithImgByID(int ID)
        {
            return dal.GetSingleWithImgByID(EnumBaseInfo.Common, ID);
        }
    }
}
