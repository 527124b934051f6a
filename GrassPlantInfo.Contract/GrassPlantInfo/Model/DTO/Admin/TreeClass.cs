/*
 * A node for tree views, with nullable parent ids, open and checked flags, and per-node action
 * visibility flags.
 */
namespace GrassPlantInfo.Model.DTO.Admin
{
	/// <summary>
	/// 树型结构类
	/// </summary>
	public class TreeClass
	{
		/// <summary>
		/// Lower-case names are the property names that name-based serializers emit.
		/// </summary>
		public int id { get; set; }
		/// <summary>
		/// Nullable, so a node may carry no parent id.
		/// </summary>
		public int? pId { get; set; }
		public string name { get; set; }
		public bool open { get; set; }
		public bool check { get; set; }

        /// <summary>
        /// Each Display flag defaults to false, hiding that action unless set.
        /// </summary>
        public bool AddDisplay { get; set; }

        public bool DelDisplay { get; set; }

        public bool EditDisplay { get; set; }

        public bool ImportDisplay { get; set; }

        public bool ExportDisplay { get; set; }
	}

}
