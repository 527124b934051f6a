/*
 * Maintains genus rows in T_PlantGenera, each tied to a family through FamilyID. The listing, the
 * name lookup and the by-family lookup join T_PlantFamily and hide a genus when either it or its
 * family fails IsDelete!=1. GetByID reads T_PlantGenera alone. Each write is a single statement.
 * Del marks only the genus, but PlantDAL joins plants to T_PlantGenera with the same test, so that
 * genus's plants also leave the plant listing. PlantDAL.GetByID still returns those plants.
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
    /// 植物属数据访问
    /// </summary>
    public class PlantGeneraDAL
    {
        /// <summary>
        /// 获取分页集合
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public PageListResponseBase<PlantGeneraDto> GetList(PlantGeneraRequest query)
        {
            // Ordering is by the genus's own CreateTime, newest first. With pageIndex 1 and
            // pageSize 15, the outer WHERE keeps Rid 1 to 15.
            StringBuilder sbSql = new StringBuilder();
            // The count joins and filters exactly as the page query does, so total agrees with it.
            // A FamilyID of 0 or less drops the family filter, and an empty GeneraName drops the
            // name filter.
            StringBuilder sbCountSql = new StringBuilder();
            var pageResult = new PageListResponseBase<PlantGeneraDto>();
            //page
            sbSql.AppendFormat(@" select * from
                                                 (select ROW_NUMBER() over(order by a.CreateTime desc) as Rid
                                                      ,a.[GeneraID]
                                                      ,a.[GeneraName]
                                                      ,a.[GeneraFremdnessName]
                                                      ,a.[GeneraFeature]
                                                      ,b.FamilyName 
                                                      ,a.FamilyID 
                                                    from [dbo].[T_PlantGenera] a
                                                    inner join [dbo].[T_PlantFamily] b on a.FamilyID=b.FamilyID
                                                    where 1=1  and a.IsDelete!=1 and b.IsDelete !=1 {0} {1}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)",
                                    string.IsNullOrEmpty(query.GeneraName)
                                        ? ""
                                        : @" and GeneraName like '%' + @GeneraName + '%'",query.FamilyID>0?@" and a.FamilyID=@FamilyID":"");
            //count
            sbCountSql.AppendFormat(@" select count(1)  from [dbo].[T_PlantGenera]  a
                                                    inner join [dbo].[T_PlantFamily] b on a.FamilyID=b.FamilyID  where 1=1  and a.IsDelete!=1 and b.IsDelete!=1 {0} {1}  ",
                                                            string.IsNullOrEmpty(query.GeneraName)
                                                                ? ""
                                                                : @" and GeneraName like '%' + @GeneraName + '%'", query.FamilyID > 0 ? @" and a.FamilyID=@FamilyID" : "");
                                    
            using (var dapper = DBContext.GetDapper())
            {
                // Each row carries FamilyName from the join. query supplies @pageIndex, @pageSize
                // and the filter values.
                pageResult.rows = dapper.Query<PlantGeneraDto>(sbSql.ToString(), query).ToList();
                pageResult.total = dapper.FirstOrDefault<int>(sbCountSql.ToString(), query);
            }
            return pageResult;
        }
        /// <summary>
        /// 获取植物属信息集合
        /// </summary>
        /// <returns></returns>
        public List<PlantGeneraDto> GetListByName(PlantGeneraDto dto)
        {
            // The name is matched exactly across all families, not within one. Only the four
            // selected columns are filled, so FamilyID and FamilyName stay at their defaults.
            StringBuilder sbSql = new StringBuilder();
            var result = new List<PlantGeneraDto>();
            //sql
            sbSql
                .AppendFormat(@"select   [GeneraID]
                                    ,[GeneraName]
                                    ,[GeneraFremdnessName]
                                    ,[GeneraFeature]
                                from [dbo].[T_PlantGenera] a  inner join [dbo].[T_PlantFamily] b on a.FamilyID=b.FamilyID 
                                where GeneraName = @GeneraName and a.IsDelete!=1 and b.Isdelete !=1");

            using (var dapper = DBContext.GetDapper())
            {
                result =
                    dapper.Query<PlantGeneraDto>(sbSql.ToString(),
                        new
                        {
                            dto.GeneraName
                        }).ToList();
            }
            return result;
        }

        /// <summary>
        /// 根据科ID获取属集合
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public List<PlantGeneraDto> GetAllByFaminlyID(PlantGeneraRequest query)
        {
            // Returns every live genus of one family, with FamilyName added. A soft-deleted family
            // yields an empty list even if its genera are still live.
            StringBuilder sbSql = new StringBuilder();
            var result = new List<PlantGeneraDto>();
            //sql
            sbSql
                .AppendFormat(@"select a.*,b.FamilyName 
                                from [dbo].[T_PlantGenera] a  inner join [dbo].[T_PlantFamily] b on a.FamilyID=b.FamilyID 
                                where b.IsDelete!=1 and a.IsDelete!=1 and a.FamilyID=@FamilyID");

            using (var dapper = DBContext.GetDapper())
            {
                result =
                    dapper.Query<PlantGeneraDto>(sbSql.ToString(),
                        new
                        {
                            query.FamilyID
                        }).ToList();
            }
            return result;
        }
       
        /// <summary>
        /// 根据ID获取实例
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public PlantGeneraDto GetByID(PlantGeneraDto dto)
        {
            // Reads T_PlantGenera alone, so a live genus is returned even when its family is
            // soft-deleted. FamilyName is not filled here.
            StringBuilder sbSql = new StringBuilder();
            var result = new PlantGeneraDto();

            //sql
            sbSql
                .AppendFormat(@"select  *
                                from [dbo].[T_PlantGenera] 
                                where GeneraID = @GeneraID and IsDelete!=1");

            using (var dapper = DBContext.GetDapper())
            {
                result =
                    dapper.FirstOrDefault<PlantGeneraDto>(sbSql.ToString(), new
                    {
                        dto.GeneraID
                    });
            }
            return result;
        }

        /// <summary>
        /// 添加植物属信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Add(PlantGeneraDto dto)
        {
            bool isOk = true;
            // FamilyID is taken from dto and is the only link to a family. The new GeneraID is not
            // returned.
            string strSql = @"INSERT INTO [dbo].[T_PlantGenera]
                           ([GeneraName]
                           ,[GeneraFremdnessName]
                           ,[GeneraFeature]
                           ,[CreateTime]
                            ,FamilyID
                           ,[UpdateTime]
                           ,[IsDelete]
                           ,[bak]
                           ,[Operator])
                     VALUES
                           (@GeneraName
                           ,@GeneraFremdnessName 
                           ,@GeneraFeature 
                           ,@CreateTime 
                            ,@FamilyID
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
        /// 修改植物属信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Update(PlantGeneraDto dto)
        {
            bool isOk = true;
            // FamilyID is not in the SET list, so Update cannot move a genus to another family.
            // CreateTime and IsDelete come from dto and overwrite the stored values.
            string strSql = @"UPDATE [T_PlantGenera]
                           SET [GeneraName] = @GeneraName
                              ,[GeneraFremdnessName] = @GeneraFremdnessName
                              ,[GeneraFeature] = @GeneraFeature
                              ,[CreateTime] = @CreateTime
                              ,[UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                              ,[bak] =@bak
                              ,[Operator] =@Operator
                         WHERE GeneraID=@GeneraID and IsDelete!=1";
            using (var dapper = DBContext.GetDapper())
            {
                isOk = dapper.Execute(strSql, dto);
            }
            return isOk;
        }
        /// <summary>
        /// 删除植物属信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Del(PlantGeneraDto dto)
        {
            bool isOk = true;
            // As in the other Del methods, the flag is set to dto.IsDelete and the WHERE ignores
            // the current flag. Plant rows under the genus keep their own flags.
            string strSql = @"UPDATE [T_PlantGenera]
                           SET 
                              [UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                              ,[Operator] =@Operator
                         WHERE GeneraID=@GeneraID";
            using (var dapper = DBContext.GetDapper())
            {
                isOk = dapper.Execute(strSql, dto);
            }
            return isOk;
        }
    }
}
