/*
 * Static service for plants. GetByID adds the genus name, the family name and the image list to
 * the plant record through three other DALs. Add stamps the plant and every attached image before
 * one DAL call, so images are saved only through PlantDAL.Add here. Update and Del set the audit
 * and delete fields on the caller's DTO.
 */
using System;
using System.Collections.Generic;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DAL;
using GrassPlantInfo.DAL.Admin;

namespace GrassPlantInfo.Service
{
    public static class PlantService
    {
        private static readonly PlantDAL dal = new PlantDAL();
        private static readonly ImgDAL imgdal = new ImgDAL();
        private static readonly PlantFamilyDAL familydal = new PlantFamilyDAL();
        private static readonly PlantGeneraDAL generadal = new PlantGeneraDAL();
        /// <summary>
        /// 分页查询
        /// </summary>
        public static PageListResponseBase<PlantDto> GetList(PlantRequest query)
        {
            return dal.GetList(query);
        }

        /// <summary>
        /// 根据名称查询
        /// </summary>
        public static List<PlantDto>
            GetListByName(PlantDto query)
        {
            return dal.GetListByName(query);
        }

        /// <summary>
        /// 根据ID查询
        /// </summary>
        public static PlantDto
            GetByID(PlantDto query)
        {
            PlantDto model = dal.GetByID(query);
            // A null result or a PlantID of 0 or less is returned as it is, with no names or
            // images added.
            if (model != null && model.PlantID > 0)
            {
                //属名
                var genera = generadal.GetByID(new PlantGeneraDto() { GeneraID = model.GeneraID });
                //科名
                if (genera != null)
                {
                    // The family lookup uses the genus's FamilyID, so if no genus is found the
                    // family stays as the DAL returned it and the image load below still runs.
                    model.GeneraID = genera.GeneraID;
                    model.GeneraName = genera.GeneraName;
                    var family = familydal.GetByID(new PlantFamilyDto() { FamilyID = genera.FamilyID });
                    if (family != null)
                    {
                        model.FamilyID = family.FamilyID;
                        model.FamilyName = family.FamilyName;
                    }
                }
                // Images are fetched by PlantID and restricted to the PlantModel image type, and
                // they replace any ImgList the DAL set.
                model.ImgList = imgdal.GetListByObjID(model.PlantID, Contract.Enum.EnumImgType.PlantModel);
            }
            return model;
        }
        /// <summary>
        /// 增加Model
        /// </summary>
        public static bool Add(PlantDto dto)
        {
            dto.CreateTime = DateTime.Now;
            dto.IsDelete = false;
            dto.UpdateTime = dto.CreateTime;
            
            // A null or empty ImgList is skipped. Otherwise every image is stamped, and Type is
            // forced to PlantModel so GetByID's filtered lookup finds it later.
            if (dto.ImgList != null && dto.ImgList.Count > 0)
            {
                foreach (var item in dto.ImgList)
			    {
				    // DateTime.Now is read again for each image, so an image's CreateTime can
				    // differ slightly from the plant's CreateTime.
				    item.CreateTime = DateTime.Now;
                    item.IsDelete = false;
                    item.Operator = dto.Operator;
                    item.Type = (int)Contract.Enum.EnumImgType.PlantModel;
			    }
            }

            return dal.Add(dto);
        }

        /// <summary>
        /// 修改Model
        /// </summary>
        public static bool Update(PlantDto dto)
        {
            dto.IsDelete = false;
            dto.UpdateTime = DateTime.Now;
            return dal.Update(dto);
        }

        /// <summary>
        /// 删除Model
        /// </summary>
        public static bool Del(PlantDto dto)
        {
            dto.IsDelete = true;
            dto.UpdateTime = DateTime.Now;
            return dal.Del(dto);
        }

    }
}
