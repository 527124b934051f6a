/*
 * Reads map service entries from an XML file: the constructor loads the document through
 * XmlAccess, and GetLayerList turns each node matched by an XPath expression into a MapService
 * built from its ServiceUrl, LayerName and LayerNameCN elements.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using ZY.WebGIS.ArcGISServer;

namespace GrassPlantInfo.DAL.GIS
{
    public class LayerSvsContext
    {

        private XmlDocument _XmlDoc;

        public LayerSvsContext(string xmlloc)
        {
            _XmlDoc = new XmlAccess(xmlloc).Xmldoc;
        }

        public List<ZY.WebGIS.ArcGISServer.MapService> GetLayerList(string Tag)
        {
            List<ZY.WebGIS.ArcGISServer.MapService> LayerSvsList = new List<ZY.WebGIS.ArcGISServer.MapService>();
            XmlNodeList nodes;
            ZY.WebGIS.ArcGISServer.MapService LayerSvs;
            try
            {
                nodes = _XmlDoc.SelectNodes(Tag);
                foreach (XmlNode xmlnode in nodes)
                {
                    // If a node lacks any of the three elements, this line throws and the whole
                    // call returns null rather than a partial list.
                    LayerSvs = new ZY.WebGIS.ArcGISServer.MapService(xmlnode["ServiceUrl"].InnerText.Trim());
                    LayerSvs.LayerName = xmlnode["LayerName"].InnerText.Trim();
                    LayerSvs.LayerCnName = xmlnode["LayerNameCN"].InnerText.Trim();
                    LayerSvsList.Add(LayerSvs);
                }
                return LayerSvsList;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Clearing the document makes each instance good for one call; a second call fails
                // inside the try and returns null.
                _XmlDoc = null;
                GC.Collect();
            }
        }
    }
}
