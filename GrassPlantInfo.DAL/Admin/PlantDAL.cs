/*
 * Reads and writes plant rows in T_Plant and their image rows in T_Image, opening a short-lived
 * connection from DBContext.GetDapper for each step. The listing and name lookup join each plant
 * to its genus and family. They keep a row only when the plant, the genus and the family all pass
 * the IsDelete!=1 test. The ID lookup reads T_Plant alone. Add inserts the plant first and then
 * uses the new identity as ObjID for its images. Update deletes the plant's model images, inserts
 * the new ones and then rewrites the plant, all as one statement list. Del only sets flags and
 * removes no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.Contract.DTO.Admin.Query;
using GrassPlantInfo.Contract.DTO.Response;
using GrassPlantInfo.Contract.Enum;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Entity;
using GrassPlantInfo.Model;
using ZY.WebGIS.ArcGISServer;

namespace GrassPlantInfo.DAL.Admin
{
    /// <summary>
    /// 植物数据访问
    /// </summary>
    public class PlantDAL
    {
        /// <summary>
        /// 获取分页集合
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public PageListResponseBase<PlantDto> GetList(PlantRequest query)
        {
            // Rid numbers the filtered rows with the newest CreateTime first. The outer WHERE
            // keeps rows (pageIndex-1)*pageSize+1 through pageIndex*pageSize, so pageIndex 3 with
            // pageSize 10 keeps Rid 21 to 30. pageIndex is 1-based: a value of 0 gives the range
            // -9 to 0, which returns no rows.
            StringBuilder sbSql = new StringBuilder();
            // The count query adds the same three optional filters under the same conditions, so
            // total counts exactly the rows the pages are cut from. An empty PlantName leaves its
            // filter out, and so does a FamilyID or GeneraID of 0 or less.
            StringBuilder sbCountSql = new StringBuilder();
            var pageResult = new PageListResponseBase<PlantDto>();
            //page
            sbSql.AppendFormat(@" select * from
                                                 (select ROW_NUMBER() over(order by c.CreateTime desc) as Rid,
                                                      a.FamilyName,b.GeneraName,c.*
                                                    from [dbo].[T_PlantFamily] a
                                                    inner join  [dbo].[T_PlantGenera] b on a.FamilyID=b.FamilyID
                                                    inner join T_Plant c on c.GeneraID = b.GeneraID
                                                    where 1=1  and a.IsDelete!=1 and b.IsDelete !=1 and c.IsDelete !=1 {0} {1} {2}
	                                              ) t
	                                             where rid between (((@pageIndex-1)*@pageSize)+1) and (@pageIndex*@pageSize)",
                                    string.IsNullOrEmpty(query.PlantName)
                                        ? ""
                                        : @" and c.PlantName like '%' + @PlantName + '%'",
                                    query.FamilyID > 0 ? @" and a.FamilyID=@FamilyID" : "",
                                    query.GeneraID > 0 ? @" and b.GeneraID=@GeneraID" : "");
            //count
            sbCountSql
                .AppendFormat(@" select count(1)  from  [dbo].[T_PlantFamily] a
                                                    inner join  [dbo].[T_PlantGenera] b on a.FamilyID=b.FamilyID
                                                    inner join T_Plant c on c.GeneraID = b.GeneraID
                                                    where 1=1  and a.IsDelete!=1 and b.IsDelete !=1 and c.IsDelete !=1 {0} {1} {2}",
                    string.IsNullOrEmpty(query.PlantName)
                                        ? ""
                                        : @" and c.PlantName like '%' + @PlantName + '%'",
                                    query.FamilyID > 0 ? @" and a.FamilyID=@FamilyID" : "",
                                    query.GeneraID > 0 ? @" and b.GeneraID=@GeneraID" : "");
            using (var dapper = DBContext.GetDapper())
            {
                // query is the parameter object for both statements, so it is expected to supply
                // @pageIndex, @pageSize, @PlantName, @FamilyID and @GeneraID. PlantName stays a
                // bound parameter and is wrapped in % wildcards inside the SQL, so it matches
                // anywhere in the name.
                pageResult.rows = dapper.Query<PlantDto>(sbSql.ToString(), query).ToList();
                // total is the number of matching rows across all pages, not the length of rows.
                pageResult.total = dapper.FirstOrDefault<int>(sbCountSql.ToString(), query);
            }
            return pageResult;
        }
        /// <summary>
        /// 获取植物信息集合
        /// </summary>
        /// <returns></returns>
        public List<PlantDto> GetListByName(PlantDto dto)
        {
            // Only PlantID and PlantName are selected, so the other PlantDto members stay at their
            // defaults. The name must match exactly. A plant whose genus or family is soft-deleted
            // is not found, even if its own row is live.
            StringBuilder sbSql = new StringBuilder();
            var result = new List<PlantDto>();
            //sql
            sbSql
                .AppendFormat(@"select   [PlantID]
                                    ,[PlantName]
                                      from 
                                 [dbo].[T_PlantFamily] a
                                                    inner join  [dbo].[T_PlantGenera] b on a.FamilyID=b.FamilyID
                                                    inner join T_Plant c on c.GeneraID = b.GeneraID
                                                    where 1=1  and a.IsDelete!=1 and b.IsDelete !=1 and c.IsDelete !=1  and PlantName=@PlantName");

            using (var dapper = DBContext.GetDapper())
            {
                // An empty list means no live plant under a live genus and family has exactly this
                // name.
                result =
                    dapper.Query<PlantDto>(sbSql.ToString(),
                        new
                        {
                            dto.PlantName
                        }).ToList();
            }
            return result;
        }

        /// <summary>
        /// 根据ID获取实例
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public PlantDto GetByID(PlantDto dto)
        {
            // Unlike GetList, this reads T_Plant alone, so a live plant is found even when its
            // genus or family has been soft-deleted.
            StringBuilder sbSql = new StringBuilder();
            var result = new PlantDto();

            //sql
            sbSql
                .AppendFormat(@"select  *
                                from [dbo].[T_Plant] 
                                where PlantID = @PlantID and IsDelete!=1");

            using (var dapper = DBContext.GetDapper())
            {
                // The placeholder created above is replaced by whatever FirstOrDefault yields. A
                // missing or soft-deleted PlantID therefore does not come back as that empty
                // PlantDto.
                result =
                    dapper.FirstOrDefault<PlantDto>(sbSql.ToString(), new
                    {
                        dto.PlantID
                    });
            }
            return result;
        }

        /// <summary>
        /// 添加植物信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Add(PlantDto dto)
        {
            // The plant insert and the image inserts run in two separate GetDapper blocks. sqls
            // and dtoList are filled in step, so the statement at each index is bound to the
            // object at the same index.
            int id = 0;
            List<string> sqls = new List<string>();
            List<object> dtoList = new List<object>();
            bool isOk = false;
            using (var dapper = DBContext.GetDapper())
            {
                // SELECT @@identity returns the identity just generated on this connection, which
                // is the new PlantID. dto.PlantID itself is not set from it.
                id =
                    dapper.ExecuteScalar(@"INSERT INTO [dbo].[T_Plant]
                           ([GeneraID]
                           ,[PlantName]
                           ,[PlantFremdnessName]
                           ,[PlantOtherName]
                           ,[PlantFeature]
                           ,[Distribution]
                           ,[FeedValue]
                           ,[CreateTime]
                           ,[UpdateTime]
                           ,[IsDelete]
                           ,[bak]
                           ,[Operator])
                     VALUES
                           (@GeneraID
                           ,@PlantName 
                           ,@PlantFremdnessName 
                           ,@PlantOtherName 
                            ,@PlantFeature
                           ,@Distribution 
                           ,@FeedValue 
                           ,@CreateTime 
                            ,@UpdateTime  
                            ,@IsDelete 
                            ,@bak 
                           ,@Operator);SELECT @@identity",
                        dto);

            }

            // When there are no images, the result is just whether the plant insert produced a
            // positive ID.
            isOk = id > 0 ? true : false;

            // Images are written only after a positive ID, because each one needs it as ObjID. A
            // null or empty ImgList skips this step. Unlike Update, each image keeps the Type it
            // was given.
            if (id > 0 && dto.ImgList != null && dto.ImgList.Count > 0)
            {
                foreach (T_Image img in dto.ImgList)
                {
                    // ObjID ties the image row to the plant that was just inserted.
                    img.ObjID = id;
                    sqls.Add(@"INSERT INTO [dbo].[T_Image]
                                        ([ObjID]
                                        ,[CreateTime]
                                        ,[Type]
                                        ,[IsDelete]

                                        ,[Operator]
                                        ,[ImgPath],IsMain,ImgName)
                                    VALUES
                                        (@ObjID
                                        ,@CreateTime
                                        ,@Type
                                        ,@IsDelete
                                        ,@Operator
                                        ,@ImgPath,@IsMain,@ImgName)");
                    dtoList.Add(img);
                }
                using (var dapper = DBContext.GetDapper())
                {
                    // This result replaces isOk. A false here can come back while the plant row
                    // from the first block has already been written.
                    isOk = dapper.ExecuteSqlList(sqls, dtoList);
                }
            }
            return isOk;
        }

        /// <summary>
        /// 修改植物信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Update(PlantDto dto)
        {
            // ImgList must not be null, because the loop enumerates it directly. An empty list
            // removes every model image of the plant and inserts none.
            bool isOk = true;
            List<string> sqls = new List<string>();
            List<object> dtoList = new List<object>();


            // The old model images must be deleted before the new ones are inserted. In the other
            // order, this delete would also remove the fresh rows, since they get the same ObjID
            // and Type.
            sqls.Add("delete from T_Image where  objid =@objId and Type=@ImgType");
            dtoList.Add(new { objId = dto.PlantID, ImgType = (int)EnumImgType.PlantModel });
            foreach (T_Image img in dto.ImgList)
            {
                img.ObjID = dto.PlantID;
                // Type is forced to the model value, so these rows are exactly the ones the delete
                // above targets on the next update.
                img.Type = (int)EnumImgType.PlantModel;
                sqls.Add(@"INSERT INTO [dbo].[T_Image]
                                        ([ObjID]
                                        ,[CreateTime]
                                        ,[Type]
                                        ,[IsDelete]
                                        ,[Operator]
                                        ,[ImgPath],IsMain,ImgName)
                                    VALUES
                                        (@ObjID
                                        ,@CreateTime
                                        ,@Type
                                        ,@IsDelete
                                        ,@Operator
                                        ,@ImgPath,@IsMain,@ImgName)");
                dtoList.Add(img);
            }
            // CreateTime and IsDelete are also overwritten from dto, so dto must carry the stored
            // values. The WHERE skips a soft-deleted plant, but the image statements before it
            // still run.
            sqls.Add(@"UPDATE [dbo].[T_Plant]
                           SET [GeneraID] = @GeneraID 
                              ,[PlantName] = @PlantName 
                              ,[PlantFremdnessName] = @PlantFremdnessName 
                              ,[PlantOtherName] = @PlantOtherName 
                              ,[PlantFeature] = @PlantFeature 
                              ,[Distribution] = @Distribution 
                              ,[FeedValue] = @FeedValue 
                              ,[CreateTime] = @CreateTime 
                              ,[UpdateTime] = @UpdateTime 
                              ,[IsDelete] = @IsDelete 
                              ,[bak] = @bak 
                              ,[Operator] = @Operator 
                         WHERE PlantID=@PlantID and IsDelete!=1");

            // The plant dto is added last so it sits at the same index as the UPDATE statement.
            dtoList.Add(dto);

            using (var dapper = DBContext.GetDapper())
            {
                isOk = dapper.ExecuteSqlList(sqls, dtoList);
            }
            return isOk;
        }
        /// <summary>
        /// 删除植物信息
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool Del(PlantDto dto)
        {
            // Soft delete: sets the flag from @IsDelete on the plant and on its plant (type 1) images.
            bool isOk = true;
            // IsDelete takes whatever dto carries, and neither WHERE filters on the current flag.
            // The same call therefore clears the flag when dto.IsDelete is 0. UpdateTime is
            // written only on the plant row.
            string strSql = @"UPDATE [T_Plant]
                           SET 
                              [UpdateTime] = @UpdateTime
                              ,[IsDelete] = @IsDelete
                              ,[Operator] =@Operator
                         WHERE PlantID=@PlantID;
                        Update T_Image set  [IsDelete] = @IsDelete
                              ,[Operator] =@Operator  WHERE ObjId=@PlantID and Type=1";

            using (var dapper = DBContext.GetDapper())
            {
                // Both statements go in one Execute call as a single batch, and all their
                // parameters come from dto.
                isOk = dapper.Execute(strSql, dto);
            }
            return isOk;
        }
    }
}
