/*
 * Carries one soil sample plot record: name, location, year and paired soil readings.
 */
using System;

namespace GrassPlantInfo.Contract.DTO.Admin
{
	[Serializable]
	public class SoilSampleDto
	{
		public SoilSampleDto()
		{ }
		#region Model

        /// <summary>
        /// Id is a string here, while the grass and shrub sample classes use int.
        /// </summary>
        public string Id { get; set; }

        public string SamplePlotName { get; set; }

        public decimal? Longitude { get; set; }

        public decimal? Latitude { get; set; }

        public decimal? Altitude { get; set; }

        public string Year { get; set; }

        /// <summary>
        /// Readings come in pairs distinguished by the suffixes 20 and 40. Each is decimal? so an
        /// untaken reading stays null.
        /// </summary>
        public decimal? Soc20 { get; set; }

        public decimal? Soc40 { get; set; }

        public decimal? Ph20 { get; set; }

        public decimal? Ph40 { get; set; }

        public decimal? An20 { get; set; }

        public decimal? An40 { get; set; }

        public decimal? Ap20 { get; set; }

        public decimal? Ap40 { get; set; }

        public decimal? Ak20 { get; set; }

        public decimal? Ak40 { get; set; }

        /// <summary>
        /// Moisture has no 20 suffix but pairs with Moisture40.
        /// </summary>
        public decimal? Moisture { get; set; }

        public decimal? Moisture40 { get; set; }

        #endregion Model
    }
}
