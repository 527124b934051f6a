/*
 * Data access for genus rows in the Genus table: a filtered and paged listing with a total count,
 * lookups by exact name and by id, a listing by family, and insert, update and logical delete.
 * Each genus refers to an order and a family through OrderId and FamilyId. The paged listing joins
 * those tables, so a genus appears only when its order and family are also not deleted. Every
 * method opens its own connection and binds parameters from a dto or an anonymous object. The
 * write methods take the timestamps and the IsDelete flag from the dto, not from the database
 * clock.
 */
using GrassPlantInfo.DataAccess;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Response;

namespace GrassPlantInfo.DAL.Admin
{
    /// <summary>
    /// 属 DAL
    /// </summary>
    public class GenusDAL
    {

        /// <summary>
        /// 获取信息列表
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public PageListResponseBase<GenusDto> GetList(GenusRequest query)
        {
            StringBuilder sbSQL = new StringBuilder();
            StringBuilder sbSQLCount = new StringBuilder();
            PageListResponseBase<GenusDto> pagemodel = new PageListResponseBase<GenusDto>();
            // ROW_NUMBER numbers the filtered rows newest first, and the outer WHERE keeps one
            // page; for example, pageIndex 3 and pageSize 10 keep Rid 21 to 30.
            sbSQL.AppendFormat(
                @" select * from
                                                 (select ROW_NUMBER() over(order by a.CreateTime desc) as Rid
                                                      ,[GenusID]
                                                      ,[GenusName]
                                                    from [Genus] a, [Order] b, [Family] c
                                                    where 1=1 and a.IsDelete!=1 and b.IsDelete!=1 and c.IsDelete!=1 and a.OrderId = b.OrderId and a.FamilyId = c.FamilyId {0} {1} {2}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)",
                                             string.IsNullOrEmpty(query.Name) ? "" : " and GenusName like '%' + @Name + '%'",
                                             query.OrderId>0?" and a.OrderId=@OrderId":"",
                                             query.FamilyId>0?" and a.FamilyId=@FamilyId":"");
            // The count uses the same joins and filter fragments without paging, so total is the
            // size of the whole filtered set while rows holds one page.
            sbSQLCount.AppendFormat(
                @" select count(1)  from [dbo].[Genus] a, [Order] b, [Family] c 
                                       where 1=1 and a.IsDelete!=1 and b.IsDelete!=1 and c.IsDelete!=1 and a.OrderId = b.OrderId and a.FamilyId = c.FamilyId {0} {1} {2}",
                                       string.IsNullOrEmpty(query.Name) ? "" : " and GenusName like '%' + @Name + '%'",
                                       query.OrderId > 0 ? " and a.OrderId=@OrderId" : "",
                                       query.FamilyId > 0 ? " and a.FamilyId=@FamilyId" : "");
            using (var dapper = DBContext.GetDapper())
            {
                // The query object supplies pageIndex, pageSize, Name, OrderId and FamilyId by
                // name, and both statements run on the same connection.
                pagemodel.rows = dapper.Query<GenusDto>(sbSQL.ToString(), query).ToList();
                pagemodel.total = dapper.FirstOrDefault<int>(sbSQLCount.ToString(), query);

            }
            return pagemodel;
        }
		
		/// <summary>
		/// Returns every non-deleted genus whose name equals dto.GenusName exactly; an empty list
		/// means there is none.
		/// </summary>
		public List<GenusDto> GetListByName(GenusDto dto)
        {
            StringBuilder sbSQL = new StringBuilder();
            List<GenusDto> result = new List<GenusDto>();
            sbSQL.AppendFormat(
                @"select   [GenusID]
                                    ,[GenusName]
                                from [dbo].[Genus] 
                                where GenusName = @GenusName and IsDelete!=1");

            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Query<GenusDto>(sbSQL.ToString(), new
                {
                    GenusName = dto.GenusName,
                }).ToList();
            }

            return result;
        }

        /// <summary>
        /// 加载所有
        /// </summary>
        /// <returns></returns>
        public List<GenusDto> GetAll()
        {
            StringBuilder sbSQL = new StringBuilder();
            List<GenusDto> result = new List<GenusDto>();
            // Returns all non-deleted genera in no guaranteed order.
            sbSQL.AppendFormat(
                @"select *
                                from [dbo].[Genus] 
                                where IsDelete!=1");

            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Query<GenusDto>(sbSQL.ToString(), null).ToList();
            }

            return result;
        }

        /// <summary>
        /// 根据ID获取实体
        /// </summary>
        /// <returns></returns>
        public GenusDto GetByID(GenusDto dto)
        {
            StringBuilder sbSQL = new StringBuilder();
            var result = new GenusDto();
            sbSQL.AppendFormat(
                @"select  *
                                from [dbo].[Genus] 
                                where GenusID = @GenusID and IsDelete !=1");

            using (var dapper = DBContext.GetDapper())
            {
                // The placeholder created above is replaced by whatever FirstOrDefault yields.
                result = dapper.FirstOrDefault<GenusDto>(sbSQL.ToString(), 
                    new
                    {
                        GenusId = dto.GenusId
                    });
            }

            return result;
        }

        /// <summary>
        /// 根据科ID获取所有属
        /// </summary>
        /// <param name="familyId"></param>
        /// <returns></returns>
        public List<GenusDto> GetAllByFamilyID(int familyId)
        {
            StringBuilder sbSQL = new StringBuilder();
            // Returns the non-deleted genera of one family, with familyId bound as @FamilyId.
            sbSQL.AppendFormat("select * from Genus where Isdelete<>1 and familyId=@FamilyId ");
            using (var dapper = DBContext.GetDapper())
            {
                return dapper.Query<GenusDto>(sbSQL.ToString(), new { FamilyId = familyId }).ToList();
            }
        }



        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="dto">实体</param>
        public bool Add(GenusDto dto)
        {
            var result = true;
            // OrderId, FamilyId, CreateTime, UpdateTime and IsDelete are all written from the dto
            // as given.
            string sql = @"INSERT INTO [dbo].[Genus]
                           ([GenusName]        
                           ,[OrderId]
                           ,[FamilyId]
                           ,[CreateTime]
                           ,[UpdateTime]
                           ,[IsDelete])
                     VALUES
                           (@GenusName
                           ,@OrderId
                           ,@FamilyId
                           ,@CreateTime 
                           ,@UpdateTime 
                           ,@IsDelete)";
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Execute(sql, dto);
            }

            return result;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="dto">实体</param>
        public bool Update(GenusDto dto)
        {
            var result = true;
            // CreateTime is written from the dto as well, so the caller must carry the stored
            // value or it is overwritten. Rows already marked deleted do not match and are left
            // unchanged.
            string sql = @"UPDATE [Genus]
                           SET [GenusName] = @GenusName
                              ,[CreateTime] = @CreateTime
                              ,[UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                         WHERE GenusID=@GenusID and IsDelete!=1";
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Execute(sql, dto);
            }
            return result;
        }

        /// <summary>
        ///删除
        /// </summary>
        /// <param name="dto">实体</param>
        public bool Del(GenusDto dto)
        {
            var result = true;
            // The flag and the timestamp both come from the dto, and there is no IsDelete
            // condition, so the same statement can also clear the flag.
            string sql = @"UPDATE [Genus]
                           SET 
                              [UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                         WHERE GenusID=@GenusID";
            using (var dapper = DBContext.GetDapper())
            {
                result = dapper.Execute(sql, dto);
            }
            return result;
        }
    }
}
