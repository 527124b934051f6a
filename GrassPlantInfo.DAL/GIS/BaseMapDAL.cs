/*
 * Builds a BaseMapSvs from an XML configuration file: one base map service plus the initial layers
 * listed under mapService/initMap. The document is loaded in the constructor and released in
 * GetBaseMap's finally block, so an instance serves a single call. A second call finds _XmlDoc
 * null, and its caught exception makes that call return null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ZY.WebGIS.ArcGISServer;

namespace GrassPlantInfo.DAL.GIS
{
    public class BaseMapDAL
    {
        private XmlDocument _XmlDoc;//本实体对象
        private BaseMapSvs _BaseMap;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="xmlloc"></param>
        public BaseMapDAL(string xmlloc)
        {
            _XmlDoc = new XmlAccess(xmlloc).Xmldoc;
        }

        
        /// <summary>
        /// 获取底图对象
        /// </summary>
        /// <returns></returns>
        public BaseMapSvs GetBaseMap()
        {
            try
            {
                //BaseMap底图接点
                XmlNode BaseMapNodes = _XmlDoc.SelectSingleNode("//mapService/initMap/BaseMap");

                _BaseMap = new BaseMapSvs();
                // The element names here are lowercase serviceUrl, name and nameCN, and XML names
                // are case-sensitive. If any of them is missing or cased differently, the indexer
                // yields null, the access throws, and the whole call returns null instead of a
                // partial map.
                _BaseMap.BaseMap = new GeoRESTSvs(BaseMapNodes["serviceUrl"].InnerText) { SvsName = BaseMapNodes["name"].InnerText, SvsNameCN = BaseMapNodes["nameCN"].InnerText };

                List<GeoRESTSvs> LayersListTemp = new List<GeoRESTSvs>();
                XmlNodeList LayersNodes = _XmlDoc.SelectNodes("//mapService/initMap/InitLayers/Layer");
                foreach (XmlNode node in LayersNodes)
                {
                    LayersListTemp.Add(new GeoRESTSvs(node["serviceUrl"].InnerText) { SvsName = node["name"].InnerText, SvsNameCN = node["nameCN"].InnerText });
                }
                _BaseMap.InitLayers = LayersListTemp;

                return _BaseMap;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Runs after both success and failure, so the loaded document is always dropped
                // after this call.
                _XmlDoc = null;
                GC.Collect();
            }
        }
    }
}
