/*
 * Finds which of the add, delete, edit, import and export buttons one role may see on a page,
 * using the controller and action taken from a request path, with ControlButton joined to
 * T_Function on PageId.
 */
using System;
using System.Linq;
using System.Text;
using GrassPlantInfo.Entity;
using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Contract.DTO.Admin;

namespace GrassPlantInfo.DAL.Admin
{
    public class ControlButtonDAL
    {
        /// <summary>
        /// 获取按钮的状态
        /// </summary>
        /// <param name="path"></param>
        /// <param name="RoleId"></param>
        /// <returns></returns>
        public ControlButtonDto GetButtonDisplay(string path,int RoleId)
        {
            ControlButtonDto model=new ControlButtonDto();
            // The path needs at least two slashes: "/Family/Index" splits into "", "Family" and
            // "Index", giving controller Family and action Index. A path with fewer parts throws
            // IndexOutOfRangeException when it is indexed below.
            var pathArry=path.Split('/');
            StringBuilder strSql=new StringBuilder();
            strSql.AppendFormat(@"SELECT [PageId]
                              ,RoleId
                              ,[AddDisplay]
                              ,[DelDisplay]
                              ,[EditDisplay]
                              ,[ImportDisplay]
                              ,[ExportDisplay]
                          FROM [ControlButton] a
                          left join [T_Function] b
                          on a.pageId = b.FunctionID
                          where  ControllersName=@ControllersName and ActionName=@ActionName and RoleId ={0} ",RoleId);
            using(var ctx=DBContext.GetDapper())
            {
                // Controller and action are bound as named parameters, while RoleId is already
                // part of the SQL text.
                model = ctx.FirstOrDefault<ControlButtonDto>(strSql.ToString(), new { ControllersName = pathArry[1], ActionName = pathArry[2] });
            }
            return model ;
        }
    }
}
