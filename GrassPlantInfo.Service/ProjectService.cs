using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DAL.Admin;
using GrassPlantInfo.Model.DTO.Admin;
using System.Collections.Generic;

namespace GrassPlantInfo.Service
{
    /// <summary>
    /// Static facade over the survey project data layer; adds no rules of its own.
    /// </summary>
    public static class ProjectService
    {
        //项目DAL
        private static readonly ProjectDAL dal = new ProjectDAL();

        /// <summary>
        /// 根据调查项目Id获取信息
        /// </summary>
        /// <param name="ProjectID"></param>
        /// <returns></returns>
        public static ProjectDto GetSingle(int ProjectID)
        {
            return dal.GetSingle(ProjectID);
        }

        /// <summary>
        /// 更新调查项目
        /// </summary>
        /// <param name="dto">调查项目实体</param>
        /// <returns></returns>
        public static bool Update(ProjectDto dto)
        {
            return dal.Update(dto);
        }

        /// <summary>
        /// 添加调查项目
        /// </summary>
        /// <param name="dto">调查项目实体</param>
        /// <returns></returns>
        public static bool Add(ProjectDto dto)
        {

            // No timestamps or delete flag are set here, unlike the classification services, so
            // whatever the caller put on the dto is saved.
            return dal.Add(dto);
        }
        /// <summary>
        /// 删除调查项目
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static bool Del(int Id)
        {
            return dal.Del(Id);
        }
        /// <summary>
        /// 调查项目名称：查重
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static List<string> GetNameList(ProjectDto dto)
        {
            // Returns names for a duplicate check; deciding what counts as a duplicate is left to
            // the caller.
            return dal.GetNameList(dto);
        }
        /// <summary>
        /// 调查项目下拉列表，返回调查项目集合
        /// </summary>
        /// <returns></returns>
        public static List<ProjectDto> GetProjectList()
        {
            return dal.GetProjectList();
        }
    }
}
