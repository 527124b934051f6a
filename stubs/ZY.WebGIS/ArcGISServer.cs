// Stand-in for the maker's map library ZY.WebGIS.ArcGISServer, which no registry serves.
// It holds only the members the project calls: each service keeps the address it was given
// (for the screens to show) and its names. No map server is ever called.
using System.Collections.Generic;

namespace ZY.WebGIS.ArcGISServer
{
    /// <summary>A map service layer at a service address.</summary>
    public class MapService
    {
        public MapService(string url) { Url = url; }
        public string Url { get; private set; }
        public string LayerName { get; set; }
        public string LayerCnName { get; set; }
    }

    /// <summary>A feature layer service with the field that labels its features.</summary>
    public class FeatureLayerSvs
    {
        public FeatureLayerSvs(string url) { Url = url; }
        public string Url { get; private set; }
        public string LayerName { get; set; }
        public string LayerCnName { get; set; }
        public string LabelField { get; set; }
    }

    /// <summary>A REST map service (base map or initial layer).</summary>
    public class GeoRESTSvs
    {
        public GeoRESTSvs(string url) { Url = url; }
        public string Url { get; private set; }
        public string SvsName { get; set; }
        public string SvsNameCN { get; set; }
    }

    /// <summary>The base map with the layers shown when a map opens.</summary>
    public class BaseMapSvs
    {
        public GeoRESTSvs BaseMap { get; set; }
        public List<GeoRESTSvs> InitLayers { get; set; }
    }
}
