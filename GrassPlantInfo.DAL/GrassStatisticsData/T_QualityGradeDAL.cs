/*
 * Connects the generic CRUD base to quality grade records and their SQL only.
 */
using GrassPlantInfo.DAL.SQLString;
using GrassPlantInfo.Entity;
namespace GrassPlantInfo.DAL.GrassStatisticsData
{
    public class T_QualityGradeDAL : BaseDAL<T_QualityGrade, int>
    {
        protected override BaseSQL GetSqlForModel { get { return new T_QualityGradeSQL(); } }
    }
}
