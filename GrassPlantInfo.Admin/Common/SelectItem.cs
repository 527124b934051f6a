namespace GrassPlantInfo.Admin.Common
{
    /// <summary>
    /// Lowercase property names become the serialized keys, so renaming them changes client-visible
    /// output.
    /// </summary>
    public class SelectItem
    {
        /// <summary>
        /// ID
        /// </summary>
        public int id { get; set; }


        /// <summary>
        /// 名称
        /// </summary>
        public string text { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool selected { get; set; }


    }
}
