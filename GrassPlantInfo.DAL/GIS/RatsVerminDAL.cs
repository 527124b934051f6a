/*
 * Turns the XML nodes selected by a caller-supplied XPath into MapService layers for rats and
 * vermin monitoring. The document is loaded in the constructor and released after the first call,
 * so each instance serves one call.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ZY.WebGIS.ArcGISServer; 


namespace GrassPlantInfo.DAL.GIS
{
    public class RatsVerminDAL
    {
        private XmlDocument _XmlDoc;//本实体对象

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="xmlloc"></param>
        public RatsVerminDAL(string xmlloc)
        {

            _XmlDoc = new XmlAccess(xmlloc).Xmldoc;

        }
       
        /// <summary>
        /// 获取鼠虫害监测信息图层
        /// </summary>
        /// <returns></returns>
        public List<MapService> GetRatsVerminLayerList(string Tag)
        {

            List<MapService> ratsVerminLayerList = new List<MapService>();

            try
            {
                // Each matched node must have ServiceUrl, LayerName and LayerNameCN children, all
                // trimmed. One missing element, or an invalid XPath, makes the method return null.
                // No match returns an empty list.
                XmlNodeList ratsVerminNodes = _XmlDoc.SelectNodes(Tag);
                foreach (XmlNode node in ratsVerminNodes)
                {
                    MapService ratsVermin = new MapService(node["ServiceUrl"].InnerText.Trim());
                    ratsVermin.LayerName = node["LayerName"].InnerText.Trim();
                    ratsVermin.LayerCnName = node["LayerNameCN"].InnerText.Trim();
                    ratsVerminLayerList.Add(ratsVermin);
                }
                return ratsVerminLayerList;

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
