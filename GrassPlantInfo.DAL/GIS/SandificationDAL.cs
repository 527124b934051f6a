/*
 * Reads sand classification and sand transition map definitions from an XML file.
 * GetSandificationList builds one SandClassification per node an XPath selects, pairing a theme
 * layer and its year with the source TM image. GetSandTransitionMapList passes the stored file
 * path to LayerSvsContext instead of using the loaded document. Both methods null _XmlDoc in
 * finally, so GetSandificationList works only if no call on this instance has run before it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ZY.WebGIS.ArcGISServer;

namespace GrassPlantInfo.DAL.GIS
{
    public class SandificationDAL
    {
        private XmlDocument _XmlDoc;//本实体对象
        /// <summary>
        /// Keeps the path so GetSandTransitionMapList can read the file again after _XmlDoc has
        /// been released.
        /// </summary>
        private string _XmlLoc = "";
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="xmlloc"></param>
        public SandificationDAL(string xmlloc)
        {
            _XmlLoc=xmlloc;
            _XmlDoc = new XmlAccess(xmlloc).Xmldoc;
        }
       
        /// <summary>
        /// 获取沙化分类图数据
        /// </summary>
        /// <returns></returns>
        public List<SandClassification> GetSandificationList(string projectTag)
        {

            List<SandClassification> SandificationList = new List<SandClassification>();

            try
            {
                // Each node needs a ThemeLayer child with ServiceUrl, LayerName and Year, and an
                // OriginTMImage child with ServiceUrl, LayerName and LayerNameCN. A missing
                // element, or a Year that int.Parse rejects, ends the loop, and null is returned
                // instead of a partial list.
                XmlNodeList SandificationNodes = _XmlDoc.SelectNodes(projectTag);
                foreach (XmlNode node in SandificationNodes)
                {
                    SandClassification classification=new SandClassification();

                    MapService svs = new MapService(node["ThemeLayer"]["ServiceUrl"].InnerText.Trim());
                    svs.LayerName = node["ThemeLayer"]["LayerName"].InnerText.Trim();
                    svs.LayerCnName = node["ThemeLayer"]["LayerName"].InnerText.Trim();
                    classification.SandClassificationMap = svs;
                    classification.Year = int.Parse(node["ThemeLayer"]["Year"].InnerText.Trim());

                    MapService svsImage = new MapService(node["OriginTMImage"]["ServiceUrl"].InnerText.Trim());
                    svsImage.LayerName = node["OriginTMImage"]["LayerName"].InnerText.Trim();
                    svsImage.LayerCnName = node["OriginTMImage"]["LayerNameCN"].InnerText.Trim();
                    classification.SandOrignImage = svsImage;

                    SandificationList.Add(classification);
                }
                return SandificationList;

            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                _XmlDoc = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// 获取沙化转移图数据
        /// </summary>
        /// <returns></returns>
        public List<MapService> GetSandTransitionMapList(string projectTag)
        {
            try
            {
                // A fresh LayerSvsContext reads from the stored path, so this works even after
                // _XmlDoc has been cleared. Any exception it throws becomes a null result.
                LayerSvsContext context = new LayerSvsContext(_XmlLoc);
                return context.GetLayerList(projectTag);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Clears _XmlDoc even though this method never reads it, so a later
                // GetSandificationList call on this instance returns null.
                _XmlDoc = null;
                GC.Collect();
            }
        }

    }

    /// <summary>
    /// Holds one year's sand classification theme map together with its source image, as filled in
    /// by GetSandificationList.
    /// </summary>
    public class SandClassification
    {
        public int Year { get; set; }
        public MapService SandClassificationMap { get; set; }
        public MapService SandOrignImage { get; set; }
    }
}
