/*
 * Plain serializable record for an order: an integer key, a name, creation and update times, and a
 * deletion flag.
 */
using System;

namespace GrassPlantInfo.Entity
{
    /// <summary>
    /// 订单信息
    /// </summary>
    [Serializable]
    public class Order
    {
        public Order() { }

        public int OrderId { get; set; }
        public string OrderName { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime UpdateTime { get; set; }
        public bool IsDelete { get; set; }
    }
}
