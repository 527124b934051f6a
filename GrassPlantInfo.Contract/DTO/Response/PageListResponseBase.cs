using System.Collections.Generic;

namespace GrassPlantInfo.Contract.DTO.Response
{
    /// <summary>
    /// Page result in the shape of total plus rows. The lowercase names are kept because serialized
    /// output uses these exact member names.
    /// </summary>
    public class PageListResponseBase<T>
    {
        /// <summary>
        /// 数据总数
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 数据集合
        /// <see cref="List"/>
        /// </summary>
        public List<T> rows
        {
            // Never returns null. When unset, the first read stores a new empty list, so items
            // added to it stay in the response.
            get
            {
                if (_rows == null)
                {
                    _rows = new List<T>();
                }
                return _rows;
            }
            set { _rows = value; }
        }
        private List<T> _rows;
    }
}
