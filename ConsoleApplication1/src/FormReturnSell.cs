namespace ConsoleApplication1
{
    /// <summary>
    /// 销售退货：FormGoodsSell 的单据，类型为 1(GoodsSell.Adds 入库、冲减客户欠款)，单号以 T 开头。
    /// </summary>
    public class FormReturnSell : FormGoodsSell
    {
        public FormReturnSell()
        {
            _type = 1;
            this.Text = "销售退货";
        }
        public FormReturnSell(string code) : base(code)
        {
            _type = 1;
            this.Text = "销售退货";
        }
    }
}
