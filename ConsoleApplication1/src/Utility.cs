namespace ConsoleApplication1
{
    /// <summary>
    /// Kind of data change: add, modify or delete.
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// 增加
        /// </summary>
        Into = 0,
        /// <summary>
        /// 修改
        /// </summary>
        Update,
        /// <summary>
        /// 删除
        /// </summary>
        Del
    }
    /// <summary>
    /// Purchase direction: stock in or return.
    /// </summary>
    public enum OrderType
    {
        /// <summary>
        /// 进货
        /// </summary>
        Into = 0,
        /// <summary>
        /// 退货
        /// </summary>
        Ret
    }
    /// <summary>
    /// Stock movement kinds start at 1, so 0 is never a valid value.
    /// </summary>
    public enum GoodsChangeType
    {
        /// <summary>
        /// 进货入库
        /// </summary> 
        PurInto = 1,
        /// <summary>
        /// 进货退货
        /// </summary>
        PurOut,
        /// <summary>
        /// 统配入库
        /// </summary>
        StockAdd,
        /// <summary>
        /// 统配出库
        /// </summary>
        StockDel,
        /// <summary>
        /// 业务销售
        /// </summary>
        SaleAdd,
        /// <summary>
        /// 业务退货
        /// </summary>
        SaleDel
    }
}
