/*
 * Loads an XML file into a document at construction and answers XPath lookups against it.
 */
using System;

using System.Xml;

namespace GrassPlantInfo.DAL.GIS
{
    public class XmlAccess
    {
        public string XmlLocation {get;set;}
        public XmlDocument Xmldoc { get;set; }

        public XmlAccess(string xmlloc)
        {   
            this.XmlLocation = xmlloc;
            try
            {
                Xmldoc = new XmlDocument();
                // With no resolver, Load does not fetch external resources that the file refers
                // to.
                Xmldoc.XmlResolver = null;
                Xmldoc.Load(XmlLocation);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                GC.Collect();
            }
        }

        //查找某个节点
        public XmlNode QueryXmlNode(string Tag)
        {
            try
            {
                XmlNodeList nodes;
                nodes = Xmldoc.SelectNodes(Tag);
                // Returns the first match, or null when nothing matches; the catch also turns an
                // invalid expression into null.
                return nodes[0];
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
