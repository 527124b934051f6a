/*
 * Reads range land type layers from an XML file, turning each node that a caller-supplied XPath
 * selects into a MapService with a URL and two names. The document is loaded in the constructor
 * and nulled in the finally block of both methods, so an instance supports one call in total. Any
 * later call returns null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ZY.WebGIS.ArcGISServer;

namespace GrassPlantInfo.DAL.GIS
{
    public class RangeLandTypeMapDAL
    {
        private XmlDocument _XmlDoc;//本实体对象

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="xmlloc"></param>
        public RangeLandTypeMapDAL(string xmlloc)
        {

            _XmlDoc = new XmlAccess(xmlloc).Xmldoc;

        }
       
        /// <summary>
        /// 获取草地类型地图图层
        /// </summary>
        /// <returns></returns>
        public List<MapService> GetRangeLandTypeLayerList(string Tag)
        {
            List<MapService> rangeLandTypeLayerList = new List<MapService>();

            try
            {
                // Tag is an XPath expression. Each match needs ServiceUrl, LayerName and
                // LayerNameCN children. A missing element or an invalid XPath gives null rather
                // than a partial list, while no match gives an empty list.
                XmlNodeList rangeLandTypeNodes = _XmlDoc.SelectNodes(Tag);
                foreach (XmlNode node in rangeLandTypeNodes)
                {
                    MapService rangeLandType = new MapService(node["ServiceUrl"].InnerText.Trim());
                    rangeLandType.LayerName = node["LayerName"].InnerText.Trim();
                    rangeLandType.LayerCnName = node["LayerNameCN"].InnerText.Trim();
                    rangeLandTypeLayerList.Add(rangeLandType);
                }
                return rangeLandTypeLayerList;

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
        /// 获取草原类型地图底图
        /// </summary>
        /// <returns></returns>
        public MapService GetRangeLandTypeBackgroundLayer(string tag)
        {
            try
            {
                // Builds a layer from the first matching node only. With no match, the indexer
                // yields null, the child access throws, and null is returned.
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
