/*
 * Lists the image records attached to one object id for one image type, skipping rows marked as
 * deleted, over a connection opened per call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using GrassPlantInfo.DataAccess;
using GrassPlantInfo.Entity;
using GrassPlantInfo.Contract.Enum;

namespace GrassPlantInfo.DAL
{
    public class ImgDAL
    {
       
        public List<T_Image> GetListByObjID(int ObjId, EnumImgType imgType)
        {
            StringBuilder strSqlq = new StringBuilder();

            List<T_Image> ImagefileList = new List<T_Image>();
            strSqlq.AppendFormat(@"select * from [T_Image] b  where b.IsDelete!=1 and b.Type=@ImgType and b.ObjID =@ObjID ");          
            using (var db = DBContext.GetDapper())
            {
              // The enum is cast to int to match the stored Type; when nothing matches, the
              // initial empty list is returned, not null.
              var Imagefile = db.Query<T_Image>(strSqlq.ToString(), new { ObjID = ObjId,ImgType=(int)imgType});
                if (Imagefile != null && Imagefile.Count() > 0)
                {
                    ImagefileList = Imagefile.ToList();
                }
            }
            return ImagefileList;
        }
    }
}
