/*
 * Reads layer definitions from an XML file and turns each node that a caller-supplied XPath
 * selects into a MapService. The document is loaded once in the constructor and set to null in the
 * finally block of both methods. As a result, only the first call made on an instance can succeed.
 * Later calls hit the null document and return null, whichever method they use.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ZY.WebGIS.ArcGISServer; 

namespace GrassPlantInfo.DAL.GIS
{
    public class CoverModelDAL
    {
        private XmlDocument _XmlDoc;//本实体对象

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="xmlloc"></param>
        public CoverModelDAL(string xmlloc)
        {

            _XmlDoc = new XmlAccess(xmlloc).Xmldoc;

        }
       
        /// <summary>
        /// 获取草畜平衡地图图层
        /// </summary>
        /// <returns></returns>
        public List<MapService> GetCoverModelLayerList(string Tag)
        {

            List<MapService> coverModelLayerList = new List<MapService>();

            try
            {
                // Tag is an XPath expression. No match gives an empty list. Every match must have
                // ServiceUrl, LayerName and LayerNameCN children. If one is missing, or the XPath
                // is invalid, the exception is caught and null comes back instead of a partial
                // list.
                XmlNodeList coverModelNodes = _XmlDoc.SelectNodes(Tag);
                foreach (XmlNode node in coverModelNodes)
                {
                    MapService coverModel = new MapService(node["ServiceUrl"].InnerText.Trim());
                    coverModel.LayerName = node["LayerName"].InnerText.Trim();
                    coverModel.LayerCnName = node["LayerNameCN"].InnerText.Trim();
                    coverModelLayerList.Add(coverModel);
                }
                return coverModelLayerList;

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
        /// 获取鼠虫害监测图底图
        /// </summary>
        /// <returns></returns>
        public MapService GetRatsVerminBackgroundLayer(string tag)
        {
            try
            {
                // Only the first match is used. If nothing matches, the indexer yields null, the
                // child access throws, and null is returned.
                XmlNodeList backgroundNodes = _XmlDoc.SelectNodes(tag);
                return new MapService(backgroundNodes[0]["ServiceUrl"].InnerText.Trim()) { LayerName = backgroundNodes[0]["LayerName"].InnerText.Trim(), LayerCnName = backgroundNodes[0]["LayerNameCN"].InnerText.Trim() }; ;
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
    }
}
