/*
 * Turns the XML nodes selected by a caller-supplied XPath into FeatureLayerSvs layers for
 * monitoring sites. Each layer carries a service URL, two names and a LabelField. The document is
 * loaded in the constructor and released after the first call, so an instance serves one call.
 */
using System;
using System.Collections.Generic;
using ZY.WebGIS.ArcGISServer;
using System.Xml;

namespace GrassPlantInfo.DAL.GIS
{
    public class MonitorSiteDAL
    {
        private XmlDocument _XmlDoc;//本实体对象
        
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="xmlloc"></param>
        public MonitorSiteDAL(string xmlloc)
        {
            _XmlDoc = new XmlAccess(xmlloc).Xmldoc;
        }

       
        /// <summary>
        /// 获取监测点图层对象
        /// </summary>
        /// <returns></returns>
        public List<FeatureLayerSvs> GetMonitorSiteLayerList(string monitorTag)
        {

            List<FeatureLayerSvs> MonitorSiteLayerList = new List<FeatureLayerSvs>();

            try
            {
                // Each matched node must have ServiceUrl, LayerName, LayerNameCN and LabelField
                // children. One missing element turns the whole result into null. Values are
                // trimmed of surrounding whitespace, and no match gives an empty list.
                XmlNodeList monitorSiteNodes = _XmlDoc.SelectNodes(monitorTag);
                foreach (XmlNode node in monitorSiteNodes)
                {
                    FeatureLayerSvs MonitorSite = new FeatureLayerSvs(node["ServiceUrl"].InnerText.Trim());
                    MonitorSite.LayerName = node["LayerName"].InnerText.Trim();
                    MonitorSite.LayerCnName = node["LayerNameCN"].InnerText.Trim();
                    MonitorSite.LabelField = node["LabelField"].InnerText.Trim();
                    MonitorSiteLayerList.Add(MonitorSite);
                }
                return MonitorSiteLayerList;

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
