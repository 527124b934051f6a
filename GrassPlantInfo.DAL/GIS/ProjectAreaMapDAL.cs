/*
 * Loads an XML file once and maps each node selected by an XPath expression to a FeatureLayerSvs,
 * in document order. It follows the same pattern as the map service loader, but each entry also
 * carries a LabelField.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using ZY.WebGIS.ArcGISServer;

namespace GrassPlantInfo.DAL.GIS
{
    public class ProjectAreaMapDAL
    {
        private XmlDocument _XmlDoc;

        public ProjectAreaMapDAL(string xmlloc)
        {
            _XmlDoc = new XmlAccess(xmlloc).Xmldoc;
        }

        public List<FeatureLayerSvs> GetProjectAreaList(string projectTag)
        {
            List<FeatureLayerSvs> FeatureLayerSvsList = new List<FeatureLayerSvs>();
            XmlNodeList nodes;
            FeatureLayerSvs featureLayerSvs;
            try
            {
                nodes = _XmlDoc.SelectNodes(projectTag);
                foreach (XmlNode xmlnode in nodes)
                {
                    featureLayerSvs = new FeatureLayerSvs(xmlnode["ServiceUrl"].InnerText.Trim());
                    featureLayerSvs.LayerName = xmlnode["LayerName"].InnerText.Trim();
                    featureLayerSvs.LayerCnName = xmlnode["LayerNameCN"].InnerText.Trim();
                    // Every matched node needs ServiceUrl, LayerName, LayerNameCN and LabelField
                    // elements; if any one is missing, the call returns null.
                    featureLayerSvs.LabelField= xmlnode["LabelField"].InnerText.Trim();
                    FeatureLayerSvsList.Add(featureLayerSvs);
                }
                return FeatureLayerSvsList;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // After this the instance can't be reused: any further call returns null.
                _XmlDoc = null;
                GC.Collect();
            }
        }
    }
}
