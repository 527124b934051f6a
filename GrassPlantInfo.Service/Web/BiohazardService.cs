/*
 * Harmful-organism queries: a paged list by name, and a single record by ID with its images
 * attached. Images come from a separate ImgDAL lookup keyed by the record's ID and the
 * harmful-organism image type.
 */
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Contract.DTO.Web;
using GrassPlantInfo.DAL;
using GrassPlantInfo.DAL.Web;
using System;

namespace GrassPlantInfo.Service.Web
{
    /// <summary>
    /// 有害生物
    /// </summary>
    public static class BiohazardService
    {
        static readonly BiohazardDAL dal = new BiohazardDAL();
        static readonly ImgDAL imgdal = new ImgDAL();

        public static PageListResponseBase<Biohazard> GetBioList(string Name, int pageIndex, int pageSize)
        {
            return dal.GetBioList(Name, pageIndex, pageSize);
        }
        
        public static Biohazard GetBioByID(int BioID)
        {
            var model = dal.GetByID(BioID);
            if (model != null)
            {
                // Images are loaded only when the record exists, so a missing ID still returns
                // null.
                model.ImgList = imgdal.GetListByObjID(model.BioId, Contract.Enum.EnumImgType.有害生物);
            }
            return model;
        }
    }
}
