/*
 * Reads base-information entries together with their image paths. It joins T_BaseInfo to T_Image
 * on BaseId = ObjId and requires both rows to carry the same Type, which is the integer value of
 * the EnumBaseInfo argument. Each call opens its own helper in a using block and keeps no state.
 */
using GrassPlantInfo.Contract.DTO.Web;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Entity;
using GrassPlantInfo.Model.Enum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GrassPlantInfo.DAL.Web
{
    public class BaseInfoDAL
    {
        /// <summary>
        /// 查询源数据信息
        /// </summary>
        /// <returns></returns>
        public List<BaseInfoDto> GetBaseInfoWithImgByType(EnumBaseInfo baseInfoType)
        {
            StringBuilder sql = new StringBuilder();
            List<BaseInfoDto> list = new List<BaseInfoDto>();
            // An entry with no matching image is left out, and an entry with two images appears
            // twice, once for each image row.
            sql.AppendFormat(@"select a.*,b.ImgPath, b.ImgName from T_BaseInfo a inner join T_Image b on a.BaseId = b.ObjId  where a.Type = @Type and b.Type=@Type ");
            using (DapperHelper db = DBContext.GetDapper())
            {
                list = db.Query<BaseInfoDto>(sql.ToString(), new
                {
                    Type = (int)baseInfoType,
                }).ToList();
            }
            return list;
        }

        /// <summary>
        /// 查询详细信息
        /// </summary>
        /// <param name="baseInfoType"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public BaseInfoDto GetSingleWithImgByID(EnumBaseInfo baseInfoType,int ID)
        {
            StringBuilder sql = new StringBuilder();
            BaseInfoDto model = new BaseInfoDto();
            // The same join narrowed to one BaseId. If that entry has several images,
            // FirstOrDefault keeps only the first row returned, and with no ORDER BY which row
            // that is is not fixed.
            sql.AppendFormat(@"select a.*,b.ImgPath, b.ImgName from T_BaseInfo a inner join T_Image b on a.BaseId = b.ObjId  where a.Type = @Type and b.Type=@Type"+
                             @"  and a.BaseId=@Id");
            using (DapperHelper db = DBContext.GetDapper())
            {
                model = db.FirstOrDefault<BaseInfoDto>(sql.ToString(), new
                {
                    Type = (int)baseInfoType,
                    Id=ID
                });
            }
            return model;
        }
    }
}
