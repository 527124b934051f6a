/*
 * Reads biohazard records for a web view: one method returns a page of non-deleted entries plus a
 * total count, and the other loads a single entry by id. Both build SQL text, open a Dapper helper
 * from DBContext inside a using block, and map result columns onto Biohazard by name. Paging
 * happens in SQL with ROW_NUMBER ordered newest CreateTime first, so pageIndex is 1-based.
 */
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Contract.DTO.Web;
using GrassPlantInfo.DataAccess;
using System;
using System.Linq;
using System.Text;

namespace GrassPlantInfo.DAL.Web
{
    public class BiohazardDAL
    {
        public PageListResponseBase<Biohazard> GetBioList(string Name, int pageIndex, int pageSize)
        {
            StringBuilder sb =new StringBuilder();

            PageListResponseBase<Biohazard> bioList = new PageListResponseBase<Biohazard>();

            #region 查询数据
            #region sql脚本拼接

            // Rows are numbered newest first, and the outer filter keeps rid inside a 1-based
            // window. For example, pageIndex 3 and pageSize 10 keep rows 21 to 30, while pageIndex
            // 0 gives -9 to 0 and returns nothing. Family and genus names come back under the
            // FamilyId and GenusId column names, and are empty when unmatched. The main image
            // (Type 2) is left joined, so entries without one still appear. The name filter is
            // added only when Name is non-empty and stays parameterized.
            sb.AppendFormat(@" select * from
                                 (select ROW_NUMBER() over(order by a.CreateTime desc) as Rid,
                                    a.BioId, a.BioName
                                    ,isnull(a.BioAlias,'') as BioAlias
                                    ,isnull(b.FamilyName,'') as FamilyId
                                    ,isnull(c.GenusName,'') as GenusId,
	                                t1.ImgName ,t1.ImgPath 
                                    from Biohazard a
                                    left join Family b on a.FamilyID=b.FamilyID
                                    left join Genus c on a.GenusId = c.GenusId
                                    left outer join 
	                                (select * from t_image d where  IsMain =1 and d.IsDelete != 1 and d.Type = 2  and d.IsMain =1)  as t1
                                    on a.BioId=t1.objId 
                                    where  a.IsDelete!=1 {0}) t
	                                where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)", string.IsNullOrEmpty(Name) ? "" : " and a.BioName like '%' + @Name + '%'");

            #endregion
            using (DataAccess.DapperHelper dapper = DBContext.GetDapper())
            {
                bioList.rows = dapper.Query<Biohazard>(sb.ToString(), new { pageIndex = pageIndex, pageSize = pageSize, Name = Name }).ToList();
                bioList.total = dapper.FirstOrDefault<int>(string.Format("select count(1) from Biohazard a where a.IsDelete!=1 {0}", string.IsNullOrEmpty(Name) ? "" : " and a.BioName like '%' + @Name + '%'"), new { Name = Name });

            }
            #endregion
            return bioList;
        }



       public Biohazard GetByID(int BioID) {
            StringBuilder sb = new StringBuilder();
            Biohazard Bio = new Biohazard();
            sb.AppendFormat(@"select * from [dbo].[Biohazard] where BioId = @BioID and IsDelete!=1 ");

            using (DataAccess.DapperHelper dapper = DBContext.GetDapper())
            {
                Bio = dapper.FirstOrDefault<Biohazard>(sb.ToString(), new { BioID = BioID });
            }
            return Bio;
        }
    }
}
