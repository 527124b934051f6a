/*
 * Turns the function (menu) list into tree nodes and gives each new function its place in the
 * hierarchy. Nodes are flat and hold id and parent id, so the client rebuilds the shape from pId
 * links. The role tree checks a node when its FunctionID is among the role's functions. Add finds
 * the parent, makes FunctionLevel one deeper and builds MemCode by appending a six-digit suffix
 * that comes after the highest suffix LastChildNumber finds among the parent's children. Other
 * methods forward to the one FunctionDAL.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DAL.Admin;
using GrassPlantInfo.Model.DTO.Admin;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GrassPlantInfo.Service
{
    public static class FunctionService
    {
        //功能DAL
        private static readonly FunctionDAL fundal = new FunctionDAL();

        public static List<TreeClass> GetAllFunction()
        {
            // Every function becomes an unchecked, open node, in the order the DAL returns them.
            var list_function = fundal.GetAllFunction();
            var treelist = new List<TreeClass>();
            list_function.ForEach(x =>
            {
                treelist.Add(new TreeClass()
                {
                    check = false,
                    name = x.FunctionName,
                    open = true,
                    pId=x.ParentID,
                    id=x.FunctionID
                });
            });
            return treelist;

        }
        public static List<TreeClass> GetFunctionTreeByRoleID(int RoleID)
        {
            var list_function = fundal.GetAllFunction();
            var rolesfunList = fundal.GetAllFunctionByRoleID(RoleID); //获得角色下的功能，相对于根节点是2级的
            var treelist = new List<TreeClass>();
            list_function.ForEach(x =>
                {
                    var use_treeclass = new TreeClass();
                    // A null or empty role list leaves every node unchecked. Otherwise a node is
                    // checked when any role function has the same FunctionID.
                    if (rolesfunList != null && rolesfunList.Count() > 0)
                    {
                        if ( rolesfunList.Count(m=>m.FunctionID==x.FunctionID)>0)
                        {
                            use_treeclass.check = true;
                            use_treeclass.name = x.FunctionName;
                            use_treeclass.open = true;
                        }
                        else {
                            use_treeclass.check = false;
                            use_treeclass.name = x.FunctionName;
                            use_treeclass.open = true;
                        }
                    }
                    else {
                        use_treeclass.check = false;
                        use_treeclass.name = x.FunctionName;
                        use_treeclass.open = true;
                    }   
                    
                    use_treeclass.id = x.FunctionID;
                    use_treeclass.pId = x.ParentID;
                    treelist.Add(use_treeclass);
                });
            return treelist;
        }
        public static List<FunctionDto> GetFunctionByRoleID(int RoleID)
        {
            return fundal.GetAllFunctionByRoleID(RoleID); //获得角色下的功能，相对于根节点是2级的
        }

        public static FunctionDto GetSingle(int FunctionID)
        {
            return fundal.GetSingle(FunctionID);
        }

        public static FunctionDto GetSingle(string ControllerName, string ActionName)
        {
            return fundal.GetSingle(ControllerName, ActionName);
        }


        public static bool Update(FunctionDto dto)
        {
            return fundal.Update(dto);
        }

        public static bool Add(FunctionDto dto)
        {
            int lastChildNumber = 0;
            // ParentID 0 means a top-level function. It is filed under function 1, and its
            // controller and action names are cleared, so it carries no route.
            if (dto.ParentID == 0)
            {
                var parentItem = fundal.GetSingle(1);
                var memcode = parentItem.MemCode;
                 // With no existing children LastChildNumber gives 0, so the first child's suffix
                 // is "100001".
                 lastChildNumber = LastChildNumber(1);
                // Each child appends a six-digit suffix to the parent code, one past the highest
                // suffix of its live siblings, e.g. parent "100001" whose last child ends in
                // "100002" gives "100001100003".
                dto.MemCode = parentItem.MemCode + ((100001 + lastChildNumber).ToString()); //一级菜单，在根节点的基础上加种间隔
                // FunctionLevel is the parent's level plus one; for example, a child of a level 1
                // function is level 2.
                dto.FunctionLevel = parentItem.FunctionLevel + 1;
                dto.ParentID = 1;
                dto.ActionName = dto.ControllersName = string.Empty;
                //level加一的值
                //memcode加 子级数增加值
            }
            else {
                var parentItem = fundal.GetSingle(dto.ParentID);
                var memcode = parentItem.MemCode;
                lastChildNumber = LastChildNumber(dto.ParentID);
                dto.MemCode = parentItem.MemCode + ((100001 + lastChildNumber).ToString());
                dto.FunctionLevel = parentItem.FunctionLevel + 1;
                // Null action and controller names are stored as empty strings rather than null.
                dto.ActionName = string.IsNullOrEmpty(dto.ActionName) ? string.Empty : dto.ActionName;
                dto.ControllersName = string.IsNullOrEmpty(dto.ControllersName) ? string.Empty : dto.ControllersName;
                //level加一的值
                //memcode加 子级数增加值
            }
            // Both times share one DateTime value, and the new function starts as not deleted.
            dto.CreateTime = DateTime.Now;
            dto.UpdateTime = dto.CreateTime;
            dto.IsDelete = false;
            return fundal.Add(dto);
        }

        /// <summary>
        /// The number in the six-digit suffix of the parent's last live child (100003 gives 3), or 0;
        /// a deleted sibling never makes a new code repeat one in use.
        /// </summary>
        private static int LastChildNumber(int parentId)
        {
            // Taking the maximum rather than a count leaves gaps unused: siblings ending in 100001
            // and 100003 give 3, so the next suffix is 100004. Each sibling's MemCode must end in
            // six digits, or Substring or int.Parse throws.
            return fundal.GetAllFunction().Where(x => x.ParentID == parentId).Select(x => int.Parse(x.MemCode.Substring(x.MemCode.Length - 6)) - 100000).DefaultIfEmpty(0).Max();
        }

        public static bool Del(FunctionDto dto)
        {
            return fundal.Del(dto);
        }

        public static bool Del(int Id)
        {
            return fundal.Del(Id);
        }

        public static List<FunctionDto> GetFunctionByName(FunctionDto dto)
        {
            return fundal.GetFunctionByName(dto);
        }

        public static List<FunctionDto> GetList()
        {
            return fundal.GetList();
        }

        public static List<FunctionDto> GetAllParent()
        {
            return fundal.GetAllParent();
        }
        public static int GetChildCount(int pid)
        {
            return fundal.GetChildCount(pid);
        }
    }
}
