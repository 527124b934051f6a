/*
 * Loads child tree nodes for a parent id, and enumID chooses the dictionary kind.
 */
using System.Collections.Generic;
using GrassPlantInfo.DAL.GrassStatisticsData;
using GrassPlantInfo.Entity;


namespace GrassPlantInfo.Service.GrassStatisticsData
{
    /// <summary>
    /// T_Dictionary
    /// </summary>
    public class T_DictionaryBLL : BaseService<GrassPlantInfo.DAL.GrassStatisticsData.T_DictionaryDAL, T_Dictionary, int>
    {
        public List<TreeNode> LoadChilds(int pid, int enumID, int? mainId)
        {
            // enumID is cast to DictionaryKey without a range check. Only PrairieType has a
            // branch; every other value reaches the null return below.
            switch ((DictionaryKey)enumID)
            {
                case DictionaryKey.PrairieType:
                    return LoadChildsPrairieType(pid, mainId);
                default:
                    break;
            }
            return null;
        }

        public List<TreeNode> LoadChildsPrairieType(int pid, int? mainId)
        {
            // eType is set on this BLL's lazily created ModelDAL, which is reused by later calls
            // on the same instance, so the value stays set.
            ModelDAL.eType = (int)DictionaryKey.PrairieType;
            return ModelDAL.LoadChildsPrairieType(pid, mainId);
        }
    }

}
