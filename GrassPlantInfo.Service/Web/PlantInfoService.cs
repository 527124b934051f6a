/*
 * Plant queries: a paged list by name, and a single plant by ID with its images attached. Images
 * come from a separate ImgDAL lookup keyed by the plant's ID and the plant image type.
 */
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Contract.DTO.Web;
using GrassPlantInfo.DAL;
using GrassPlantInfo.DAL.Web;
using System;

namespace GrassPlantInfo.Service.Web
{
    /// <summary>
    /// 植物
    /// </summary>
    public static class PlantInfoService
    {
        static readonly PlantInfoDAL dal = new PlantInfoDAL();
        static readonly ImgDAL imgdal = new ImgDAL();

        public static PageListResponseBase<PlantInfo> GetList(string Name, int pageIndex, int pageSize)
        {
            return dal.GetList(Name, pageIndex, pageSize);
        }
        
        public static PlantInfo GetByID(int PlantID)
        {
            PlantInfo model = dal.GetByID(PlantID);
            if (model != null)
            {
                // The lookup is skipped for a missing plant, so a null model is returned without
                // querying images.
                model.ImgList = imgdal.GetListByObjID(model.PlantID, Contract.Enum.EnumImgType.植物);
            }
            return model;
        }
    }
}
