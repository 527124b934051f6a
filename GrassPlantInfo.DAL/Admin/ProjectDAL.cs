/*
 * Reads and writes T_Project rows, each holding Name, Yearly, Xian, Xiang, Cun and Area keyed by
 * Id. Every method opens and disposes its own DapperHelper. Deletes remove the row, and list reads
 * return all rows without filtering.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GrassPlantInfo.Model.DTO.Admin.Query;

namespace GrassPlantInfo.DAL.Admin
{
    public class ProjectDAL
    {


        /// <summary>
        /// Loads one project by Id with a nolock read. The initial new ProjectDto is replaced by
        /// the FirstOrDefault result.
        /// </summary>
        public ProjectDto GetSingle(int Id)
        {
            ProjectDto model = new ProjectDto();
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(@" select  * from T_Project a with(nolock)  
	                            where  ID = @Id ");
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                model = dapper.FirstOrDefault<ProjectDto>(builder.ToString(), new
                {
                    Id = Id
                });
            }
            return model;
        }


        /// <summary>
        /// Overwrites all six data columns of the row with the DTO's Id. Fields left unset on the
        /// DTO are written too.
        /// </summary>
        public bool Update(ProjectDto dto)
        {
            StringBuilder builder = new StringBuilder();
          
            builder.Append("update T_Project set ");
            #region 参数
            builder.Append("Name=@Name,");
            builder.Append("Yearly=@Yearly,");
            builder.Append("Xian=@Xian,");
            builder.Append("Xiang=@Xiang,");
            builder.Append("Cun=@Cun,");
            builder.Append("Area=@Area");
            #endregion
            builder.Append(" where Id=@Id");

            using (DapperHelper dapper = DBContext.GetDapper())
            {
                return dapper.Execute(builder.ToString(), dto);
            }
        }
        /// <summary>
        /// Inserts the six data columns bound by name from the DTO. Id is not set here.
        /// </summary>
        public bool Add(ProjectDto dto)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into T_Project(");
            #region 参数
            builder.Append("[Name],[Yearly],[Xian],[Xiang],[Cun],[Area])");
            builder.Append(" values (");
            builder.Append("@Name,@Yearly,@Xian,@Xiang,@Cun,@Area)");
            #endregion
            bool bl = false;
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                bl = dapper.Execute(builder.ToString(), dto);
            }
            return bl;
        }

        /// <summary>
        /// Removes the project row with this Id outright.
        /// </summary>
        public  bool Del(int Id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append($"delete T_Project where Id={Id} ");
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                return dapper.Execute(builder.ToString(), null);
            }
        }

        /// <summary>
        /// Returns every project with all columns, unordered. The catch only rethrows.
        /// </summary>
        public List<ProjectDto> GetProjectList()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append($" select * from T_Project ");
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                try
                {
                    return dapper.Query<ProjectDto>(builder.ToString(), null).ToList();
                }
                catch (Exception)
                {
                    throw;

                }
            }
        }

        /// <summary>
        /// Selects one item per project whose Name equals dto.Name, so the list's length is the
        /// number of projects already using that name.
        /// </summary>
        public List<string> GetNameList(ProjectDto dto)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append($" select 1 from T_Project where Name = @Name ");
            using (DapperHelper dapper = DBContext.GetDapper())
            {
                try
                {
                    return dapper.Query<string>(builder.ToString(), new
                    {
                        Name =dto.Name
                    }).ToList();
                }
                catch (Exception)
                {
                    throw;

                }
            }
        }
    }
}
