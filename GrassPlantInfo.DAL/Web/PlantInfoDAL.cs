/*
 * Reads plant records for a web view, joined with their genus and family. GetList returns one page
 * of plants plus a total, and GetByID loads one plant together with its family and genus feature
 * text. Both build SQL, open a Dapper helper through DBContext in a using block, and map columns
 * onto PlantInfo by name.
 */
using System;
using System.Linq;
using System.Text;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Contract.DTO.Web;

namespace GrassPlantInfo.DAL.Web
{
    public class PlantInfoDAL
    {
        public PageListResponseBase<PlantInfo> GetList(string Name, int pageIndex, int pageSize)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder count_sb = new StringBuilder();
            PageListResponseBase<PlantInfo> plantList = new PageListResponseBase<PlantInfo>();
            #region 查询数据
            #region sql脚本拼接

            // The inner joins keep a plant only when its genus and family rows exist and none of
            // the three rows is soft-deleted. The main image (Type 1) is a left join, so plants
            // without one remain. ROW_NUMBER over newest CreateTime gives a 1-based window; for
            // example, pageIndex 2 and pageSize 20 return rows 21 to 40.
            sb.AppendFormat(@" select * from
                                                 (select ROW_NUMBER() over(order by c.CreateTime desc) as Rid,
                                                      a.FamilyName,b.GeneraName,c.*,
															t1.ImgName ,t1.ImgPath 
                                                    from [dbo].[T_PlantFamily] a
                                                    inner join  [dbo].[T_PlantGenera] b on a.FamilyID=b.FamilyID
                                                    inner join T_Plant c on c.GeneraID = b.GeneraID
                                                     left outer join 
															(select * from t_image d where  IsMain =1 and d.IsDelete != 1 and d.Type = 1  and d.IsMain =1)  as t1
                                                     on c.PlantId=t1.objId 
                                                    where 1=1  and a.IsDelete!=1 and b.IsDelete !=1 and c.IsDelete !=1
                                                         {0}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)"
                , string.IsNullOrEmpty(Name) ? "" : " and c.PlantName like '%' + @Name + '%'");

            // The count repeats the same joins, IsDelete checks and optional name filter, but not
            // the image join. As a result, total reflects all matching plants across every page
            // rather than the size of the current page.
            count_sb.AppendFormat(@" select count(1)  from  [dbo].[T_PlantFamily] a
                                                    inner join  [dbo].[T_PlantGenera] b on a.FamilyID=b.FamilyID
                                                    inner join T_Plant c on c.GeneraID = b.GeneraID
                                                    where 1=1  and a.IsDelete!=1 and b.IsDelete !=1 and c.IsDelete !=1 {0}"
                , string.IsNullOrEmpty(Name) ? "" : " and c.PlantName like '%' + @Name + '%'");


            #endregion
            using (DataAccess.DapperHelper dapper = DataAccess.DBContext.GetDapper())
            {
                plantList.rows = dapper.Query<PlantInfo>(sb.ToString(), new { pageIndex = pageIndex, pageSize = pageSize, Name = Name }).ToList();
                plantList.total = dapper.FirstOrDefault<int>(count_sb.ToString(), new { Name = Name });

            }
            #endregion
            return plantList;
        }



        public PlantInfo GetByID(int PlantID)
        {
            StringBuilder sb = new StringBuilder();
            PlantInfo PlantInfo =new PlantInfo();
            // Unlike the list query, this one also selects FamilyFeature and GeneraFeature. The
            // same inner joins mean a plant whose genus or family is missing or deleted is not
            // found.
            sb.AppendFormat(@"select   a.FamilyName, a.FamilyFeature,  b.GeneraName,b.GeneraFeature, c.*
                                                    from [dbo].[T_PlantFamily] a
                                                    inner join  [dbo].[T_PlantGenera] b on a.FamilyID=b.FamilyID
                                                    inner join T_Plant c on c.GeneraID = b.GeneraID where PlantID = @PlantID and a.IsDelete!=1 and b.IsDelete !=1 and c.IsDelete !=1 ");

            using (DataAccess.DapperHelper dapper = DataAccess.DBContext.GetDapper())
            {
                PlantInfo = dapper.FirstOrDefault<PlantInfo>(sb.ToString(), new { PlantID = PlantID });
            }
            return PlantInfo;
        }
    }
}
