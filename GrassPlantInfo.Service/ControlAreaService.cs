/*
 * Builds tree nodes for the management area hierarchy and forwards area reads and writes to one
 * ControlAreaDAL. Each area becomes a flat RegionTree node holding its id and parent id, so the
 * tree shape comes from pId links rather than nesting. Every node is open. The per-user tree
 * checks an area when its id appears in the user's comma-separated ControlId list. Add moves a
 * top-level request under area "1" before stamping the record.
 */
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DAL.Admin;
using GrassPlantInfo.Model.DTO.Admin;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GrassPlantInfo.Service
{
    public static class ControlAreaService
    {
        //管理区DAL
        private static readonly ControlAreaDAL dal = new ControlAreaDAL();

        public static List<RegionTree> GetAllControlArea()
        {
            var list_area = dal.GetAllControlArea();
            var treelist = new List<RegionTree>();
            // Every area becomes an unchecked, open node, in the order the DAL returns them.
            list_area.ForEach(x =>
            {
                treelist.Add(new RegionTree()
                {
                    check = false,
                    name = x.Name,
                    open = true,
                    pId = x.ParentId,
                    id = x.Id
                });
            });
            return treelist;
        }
        public static List<RegionTree> GetControlAreaTreeByUserID(int UserID)
        {
            var list_area = dal.GetAllControlArea();
            // ControlId holds area ids joined by commas. A null user or an empty ControlId falls
            // to the else branch, where no node is checked.
            var UserInfo = dal.GetAllControlAreaByUserID(UserID);
            var treelist = new List<RegionTree>();
            if (UserInfo != null && !string.IsNullOrEmpty(UserInfo.ControlId))
            {
                // Matching compares exact strings. With ControlId "3,5" the areas with Id 3 and 5
                // are checked, but "3, 5" leaves area 5 unchecked because " 5" keeps its space.
                var arr = UserInfo.ControlId.Split(',');
                foreach (var item in list_area)
                {
                    var use_treeclass = new RegionTree();
                    // Both branches set the same name and open flag; only check differs.
                    if (arr.Contains(item.Id.ToString()))
                    {
                        use_treeclass.check = true;
                        use_treeclass.name = item.Name;
                        use_treeclass.open = true;
                    }
                    else
                    {
                        use_treeclass.check = false;
                        use_treeclass.name = item.Name;
                        use_treeclass.open = true;
                    }
                    use_treeclass.id = item.Id;
                    use_treeclass.pId = item.ParentId;
                    treelist.Add(use_treeclass);
                }
            }
            else
            {
                foreach (var item in list_area)
                {

                    var use_treeclass = new RegionTree();
                    use_treeclass.check = false;
                    use_treeclass.name = item.Name;
                    use_treeclass.open = true;
                    use_treeclass.id = item.Id;
                    use_treeclass.pId = item.ParentId;
                    treelist.Add(use_treeclass);
                }

            }
            return treelist;
        }

        public static ControlAreaDto GetSingle(string Id)
        {
            return dal.GetSingle(Id);
        }

        public static ControlAreaDto GetSingle(string ControllerName, string ActionName)
        {
            return dal.GetSingle(ControllerName, ActionName);
        }


        public static bool Update(ControlAreaDto dto)
        {
            return dal.Update(dto);
        }

        public static bool Add(ControlAreaDto dto)
        {
            // A ParentId of "0" is taken as a top-level request, and the new area is filed under
            // area "1" instead.
            if (dto.ParentId == "0")
            {
                var parentItem = dal.GetSingle("1");
                var children = dal.GetChildCount(1);
                dto.ParentId = "1";
            }
            else
            {
                var parentItem = dal.GetSingle(dto.ParentId);
                var children = dal.GetAllControlArea();
                var childcount = children.Count(x => x.ParentId == dto.ParentId);
            }
            // CreateTime is a culture-formatted string from DateTime.Now, and IsDelete starts
            // false.
            dto.CreateTime = DateTime.Now.ToString();
            dto.IsDelete = false;
            return dal.Add(dto);
        }

        public static bool Del(ControlAreaDto dto)
        {
            return dal.Del(dto);
        }

        /// <summary>
        /// This overload deletes by integer id; the other passes the whole dto. Both return the
        /// DAL's bool.
        /// </summary>
        public static bool Del(int Id)
        {
            return dal.Del(Id);
        }

        public static List<ControlAreaDto> GetControlAreaByName(ControlAreaDto dto)
        {
            return dal.GetControlAreaByName(dto);
        }

        public static List<ControlAreaDto> GetList()
        {
            return dal.GetList();
        }

        public static List<ControlAreaDto> GetAllParent()
        {
            return dal.GetAllParent();
        }
        public static int GetChildCount(int pid)
        {
            return dal.GetChildCount(pid);
        }
    }
}
