/*
 * Maintains plant family rows in T_PlantFamily. It offers a paged, name-filtered listing,
 * exact-name and ID lookups, a full list, an insert, an update and a flag-based delete. Every read
 * keeps only rows passing IsDelete!=1. Del marks only the family row. The listings in PlantDAL and
 * PlantGeneraDAL inner join T_PlantFamily with the same test, so the family's genera and plants
 * drop out of those lists too.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Model;

namespace GrassPlantInfo.DAL.Admin
{
    /// <summary>
    /// 植物表数据访问
    /// </summary>
    public class PlantFamilyDAL
    {
        /// <summary>
        /// 获取分页集合
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public PageListResponseBase<PlantFamilyDto> GetList(PlantFamilyRequest query)
        {
            // Rid numbers live families with the newest CreateTime first. With pageIndex 2 and
            // pageSize 20, the outer WHERE keeps Rid 21 to 40.
            StringBuilder sbSql = new StringBuilder();
            // The count uses the same Name filter as the page query, so total matches the rows
            // being paged. An empty or null Name lists every live family.
            StringBuilder sbCountSql = new StringBuilder();
            var pageResult = new PageListResponseBase<PlantFamilyDto>();
            //page
            sbSql.AppendFormat(@" select * from
                                                 (select ROW_NUMBER() over(order by CreateTime desc) as Rid
                                                      ,[FamilyID]
                                                      ,[FamilyName]
                                                      ,[FamilyFremdnessName]
                                                      ,[FamilyFeature]
                                                    from [dbo].[T_PlantFamily] 
                                                    where 1=1  and IsDelete!=1 {0}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)",
                                    string.IsNullOrEmpty(query.Name)
                                        ? ""
                                        : @" and FamilyName like '%' + @Name + '%'");
            //count
            sbCountSql.AppendFormat(@" select count(1)  from [dbo].[T_PlantFamily] where 1=1  and IsDelete!=1 {0}  ",
                                                            string.IsNullOrEmpty(query.Name)
                                                                ? ""
                                                                : @" and FamilyName like '%' + @Name + '%'");
                                    
            using (var dapper = DBContext.GetDapper())
            {
                // Name is bound as a parameter and wrapped in % wildcards inside the SQL, so it
                // matches anywhere in FamilyName. query also supplies @pageIndex and @pageSize.
                pageResult.rows = dapper.Query<PlantFamilyDto>(sbSql.ToString(), query).ToList();
                pageResult.total = dapper.FirstOrDefault<int>(sbCountSql.ToString(), query);
            }
            return pageResult;
        }
        /// <summary>
        /// 获取植物信息集合
        /// </summary>
        /// <returns></returns>
        public List<PlantFamilyDto> GetListByName(PlantFamilyDto dto)
        {
            // Matches the name exactly among live families. Several rows can come back if the same
            // name was stored more than once.
            StringBuilder sbSql = new StringBuilder();
            var result = new List<PlantFamilyDto>();
            //sql
            sbSql
                .AppendFormat(@"select   [FamilyID]
                                    ,[FamilyName]
                                    ,[FamilyFremdnessName]
                                    ,[FamilyFeature]
                                from [dbo].[T_PlantFamily] 
                                where FamilyName = @FamilyName and IsDelete!=1");

            using (var dapper = DBContext.GetDapper())
            {
                result =
                    dapper.Query<PlantFamilyDto>(sbSql.ToString(),
                        new
                        {
                            dto.FamilyName
                        }).ToList();
            }
            return result;
        }

        /// <summary>
        /// 获取所有植物科信息
        /// </summary>
        /// <returns></returns>
        public List<PlantFamilyDto> GetAll()
        {
            // No paging and no filter beyond IsDelete, so every live family is returned. The null
            // argument passes no parameters, and the SQL needs none.
            StringBuilder sbSql = new StringBuilder();
            var result = new List<PlantFamilyDto>();
            //sql
            sbSql
                .AppendFormat(@"select *
                                from [dbo].[T_PlantFamily] 
                                where IsDelete!=1");

            using (var dapper = DBContext.GetDapper())
            {
                result =
                    dapper.Query<PlantFamilyDto>(sbSql.ToString(),null).ToList();
            }
            return result;
        }

        /// <summary>
        /// 根据ID获取实例
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public PlantFamilyDto GetByID(PlantFamilyDto dto)
        {
            // When no live family has this FamilyID, the caller gets whatever FirstOrDefault
            // returns on no match, not the placeholder created here.
            StringBuilder sbSql = new StringBuilder();
            var result = new PlantFamilyDto();

            //sql
            sbSql
                .AppendFormat(@"select  *
                                from [dbo].[T_PlantFamily] 
                                where FamilyID = @FamilyID and IsDelete !=1");

            using (var dapper = DBContext.GetDapper())
            {
                result =
                    dapper.FirstOrDefault<PlantFamilyDto>(sbSql.ToString(), new
                    {
                        dto.FamilyID
                    });
            }
            return result;
        }

        /// <summary>
        /// 添加植物表信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Add(PlantFamilyDto dto)
        {
            bool isOk = true;
            // The new FamilyID is not read back, so dto.FamilyID stays as passed. The result
            // reflects only the Execute outcome.
            string strSql = @"INSERT INTO [dbo].[T_PlantFamily]
                           ([FamilyName]
                           ,[FamilyFremdnessName]
                           ,[FamilyFeature]
                           ,[CreateTime]
                           ,[UpdateTime]
                           ,[IsDelete]
                           ,[bak]
                           ,[Operator])
                     VALUES
                           (@FamilyName
                           ,@FamilyFremdnessName 
                           ,@FamilyFeature 
                           ,@CreateTime 
                           ,@UpdateTime 
                           ,@IsDelete 
                           ,@bak 
                           ,@Operator)";
            using (var dapper = DBContext.GetDapper())
            {
                isOk = dapper.Execute(strSql, dto);
            }
            return isOk;
        }

        /// <summary>
        /// 修改植物表信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Update(PlantFamilyDto dto)
        {
            bool isOk = true;
            // Every listed column comes from dto, including CreateTime and IsDelete, so dto must
            // carry the stored values. A family that is already soft-deleted is not matched.
            string strSql = @"UPDATE [T_PlantFamily]
                           SET [FamilyName] = @FamilyName
                              ,[FamilyFremdnessName] = @FamilyFremdnessName
                              ,[FamilyFeature] = @FamilyFeature
                              ,[CreateTime] = @CreateTime
                              ,[UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                              ,[bak] =@bak
                              ,[Operator] =@Operator
                         WHERE FamilyID=@FamilyID and IsDelete!=1";
            using (var dapper = DBContext.GetDapper())
            {
                isOk = dapper.Execute(strSql, dto);
            }
            return isOk;
        }
        /// <summary>
        /// 删除植物表信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Del(PlantFamilyDto dto)
        {
            bool isOk = true;
            // There is no IsDelete filter here, so the row is matched whatever its current flag.
            // The flag is set to dto.IsDelete, so the caller must pass 1 to delete. Genera and
            // plants under the family are not touched.
            string strSql = @"UPDATE [T_PlantFamily]
                           SET 
                              [UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                              ,[Operator] =@Operator
                         WHERE FamilyID=@FamilyID";
            using (var dapper = DBContext.GetDapper())
            {
                isOk = dapper.Execute(strSql, dto);
            }
            return isOk;
        }
    }
}
