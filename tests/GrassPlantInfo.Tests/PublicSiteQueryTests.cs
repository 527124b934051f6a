/*
 * Checks the public site's read-only queries by writing rows straight into the database, then
 * calling the Web services in-process and comparing what comes back. The static helpers build the
 * fixtures: Insert runs an INSERT and returns the new identity, Genera creates a family and a
 * genus beneath it, Plant and Bio add dated rows, and Img attaches an image row to an object ID
 * with a type number. Each test builds its names from a random tag from Site.Unique, so name
 * filters match only the rows that test created. The tests also check that a missing or excluded
 * ID gives an object whose ID is 0.
 */
using System;
using System.Linq;
using GrassPlantInfo.Contract.DTO.Admin;
using GrassPlantInfo.DataAccess;
using Xunit;
using Web = GrassPlantInfo.Service.Web;

namespace GrassPlantInfo.Tests
{
    /// <summary>
    /// The public site's queries (GrassPlantInfo.Service.Web), called directly against the database.
    /// A missing ID gives an empty object (ID 0), as DapperHelper.FirstOrDefault makes it.
    /// </summary>
    public class PublicSiteQueryTests
    {

        static int Insert(string sql, object p)
        {
            using (var db = DBContext.GetDapper())
            {
                // Appending SELECT @@identity makes the scalar the identity of the row just
                // inserted; the SQL text is the assertion message, so a failed insert names its
                // statement.
                int id = db.ExecuteScalar(sql + ";SELECT @@identity", p);
                Assert.True(id > 0, sql);
                return id;
            }
        }

        static void Img(int objId, int type, string name, bool main)
        {
            using (var db = DBContext.GetDapper())
            {
                // The path is a fixed placeholder and IsDelete is 0, so the row counts as live;
                // the name is stored exactly as passed, including the literal {0}.
                Assert.True(db.Execute("INSERT INTO [T_Image] ([ObjID],[CreateTime],[Type],[IsDelete],[ImgPath],[IsMain],[ImgName]) VALUES (@ObjID,GETDATE(),@Type,0,'/t',@IsMain,@ImgName)",
                    new { ObjID = objId, Type = type, IsMain = main, ImgName = name }));
            }
        }

        static int Genera(string tag)
        {
            // The family and the genus both carry the tag, so a list filtered by the tag can be
            // checked for the family and genus names joined to a plant.
            int family = Insert("INSERT INTO [T_PlantFamily] ([FamilyName],[CreateTime],[UpdateTime],[IsDelete]) VALUES (@Name,GETDATE(),GETDATE(),0)", new { Name = "科" + tag });
            return Insert("INSERT INTO [T_PlantGenera] ([FamilyID],[GeneraName],[CreateTime],[UpdateTime],[IsDelete]) VALUES (@FamilyID,@Name,GETDATE(),GETDATE(),0)", new { FamilyID = family, Name = "属" + tag });
        }

        static int Plant(int generaId, string name, DateTime time)
        {
            // CreateTime and UpdateTime both take the given time, which lets a test fix the
            // newest-first order.
            return Insert("INSERT INTO [T_Plant] ([GeneraID],[PlantName],[CreateTime],[UpdateTime],[IsDelete]) VALUES (@GeneraID,@Name,@Time,@Time,0)", new { GeneraID = generaId, Name = name, Time = time });
        }

        static int Bio(string name, DateTime time)
        {
            return Insert("INSERT INTO [Biohazard] ([BioName],[CreateTime],[UpdateTime],[IsDelete]) VALUES (@Name,@Time,@Time,0)", new { Name = name, Time = time });
        }

        [Fact]
        public void BaseInfoOfTheCommonTypeWithItsPicture()
        {
            // An empty prefix gives just eight hex digits, which are then embedded in every name
            // this test creates.
            string tag = Site.Unique("");
            int id = Insert("INSERT INTO [T_BaseInfo] ([Name],[Title],[Value],[Type],[CreateTime]) VALUES (@Name,@Name,'v',100,GETDATE())", new { Name = "基" + tag });
            int eco = Insert("INSERT INTO [T_BaseInfo] ([Name],[Title],[Value],[Type],[CreateTime]) VALUES (@Name,@Name,'v',200,GETDATE())", new { Name = "治" + tag });
            // Both rows get a main image with the same type number as the row itself.
            Img(id, 100, tag + "_{0}.jpg", true);
            Img(eco, 200, tag + "_{0}.jpg", true);
            // Only the row of type 100 comes back from the by-type list, carrying its main image's
            // name.
            Assert.Equal(tag + "_{0}.jpg", Web.BaseInfoService.GetBaseInfoWithImgByType().Single(x => x.BaseID == id).ImgName);
            Assert.DoesNotContain(Web.BaseInfoService.GetBaseInfoWithImgByType(), x => x.BaseID == eco);
            Assert.Equal("基" + tag, Web.BaseInfoService.GetSingleWithImgByID(id).Title);
            // The row of type 200 exists, yet the single lookup returns an object with BaseID 0,
            // as it does for the missing ID -1 below.
            Assert.Equal(0, Web.BaseInfoService.GetSingleWithImgByID(eco).BaseID);
            Assert.Equal(0, Web.BaseInfoService.GetSingleWithImgByID(-1).BaseID);
        }

        [Fact]
        public void BiohazardListAndDetailWithImages()
        {
            string name = Site.Unique("害");
            // The biohazard is added through the admin service, and its ID is read back by name
            // because Add returns only a bool.
            Assert.True(GrassPlantInfo.Service.BiohazardService.Add(new BiohazardDto { BioName = name, BioAlias = "别名", Feature = "特征" }));
            int id = GrassPlantInfo.Service.BiohazardService.GetListByName(new BiohazardDto { BioName = name }).Single().BioId;
            Img(id, 2, name + "_{0}.jpg", true);
            // A second, non-main image: the list row carries only the main image's name, while the
            // detail's ImgList holds both.
            Img(id, 2, name + "_b_{0}.jpg", false);
            var row = Web.BiohazardService.GetBioList(name, 1, 10).rows.Single();
            Assert.Equal(new object[] { id, "别名", name + "_{0}.jpg" }, new object[] { row.BioId, row.BioAlias, row.ImgName });
            var bio = Web.BiohazardService.GetBioByID(id);
            Assert.Equal(new[] { name, "特征" }, new[] { bio.BioName, bio.Feature });
            Assert.Equal(2, bio.ImgList.Count(i => i.ObjID == id && i.Type == 2));
            Assert.Equal(0, Web.BiohazardService.GetBioByID(-1).BioId);
        }

        [Fact]
        public void PlantListAndDetailWithImages()
        {
            string tag = Site.Unique("");
            int id = Plant(Genera(tag), "草" + tag, DateTime.Now);
            Img(id, 1, tag + "_{0}.jpg", true);
            // The tag filter matches only this run's plant, so total must be 1 and the single row
            // must carry the joined family and genus names and the main image.
            var page = Web.PlantInfoService.GetList(tag, 1, 10);
            var row = page.rows.Single();
            Assert.Equal(new object[] { 1, id, "科" + tag, "属" + tag, tag + "_{0}.jpg" }, new object[] { page.total, row.PlantID, row.FamilyName, row.GeneraName, row.ImgName });
            var plant = Web.PlantInfoService.GetByID(id);
            Assert.Equal(new[] { "草" + tag, "属" + tag }, new[] { plant.PlantName, plant.GeneraName });
            Assert.Equal(tag + "_{0}.jpg", plant.ImgList.Single().ImgName);
            // A missing plant gives PlantID 0 and does not throw.
            Assert.Equal(0, Web.PlantInfoService.GetByID(-1).PlantID);
        }

        [Fact]
        public void ListsPageNewestFirstFromPageOne()
        {
            string tag = Site.Unique("");
            int genera = Genera(tag);
            var t = DateTime.Now.AddMinutes(-10);
            // Index i is created i minutes after t, so index 2 is the newest and index 0 the
            // oldest, for both plants and biohazards.
            for (int i = 0; i < 3; i++) { Plant(genera, "草" + tag + i, t.AddMinutes(i)); Bio("害" + tag + i, t.AddMinutes(i)); }
            var plants1 = Web.PlantInfoService.GetList(tag, 1, 2);
            // Pages are numbered from 1: page 1 of size 2 holds indices 2 and 1, newest first.
            Assert.Equal(new[] { "草" + tag + "2", "草" + tag + "1" }, plants1.rows.Select(r => r.PlantName));
            // With three rows, page 2 of size 2 holds only the oldest.
            Assert.Equal(new[] { "草" + tag + "0" }, Web.PlantInfoService.GetList(tag, 2, 2).rows.Select(r => r.PlantName));
            // total counts every match, not just the rows on the page.
            Assert.Equal(3, plants1.total);
            var bios1 = Web.BiohazardService.GetBioList(tag, 1, 2);
            Assert.Equal(new[] { "害" + tag + "2", "害" + tag + "1" }, bios1.rows.Select(r => r.BioName));
            Assert.Equal(new[] { "害" + tag + "0" }, Web.BiohazardService.GetBioList(tag, 2, 2).rows.Select(r => r.BioName));
            Assert.Equal(3, bios1.total);
        }
    }
}
