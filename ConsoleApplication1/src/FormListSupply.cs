/*
 * Supplier picker on BaseListDialog. List loads every supplier, and Row maps each one into id,
 * contact, name and phone. A double-click passes the row to Pick with celldbclick. Adding a
 * supplier opens FormSupplySet, whose click event reloads the list.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 选择供货商：双击一行回传供货商名称和 id 并关闭；可在此新增供货商
    /// </summary>
    public class FormListSupply : BaseListDialog
    {
        private DataGridViewTextBoxColumn Column_Linkmen;

        public event ComboboxHandler celldbclick;

        public FormListSupply() : base("p1_1_1")
        {
            InitializeComponent();
        }

        protected override DataTable List()
        {
            return new Supply().GetSupplyList("");
        }

        protected override object[] Row(DataRow row)
        {
            // Linkmen comes second because Column_Linkmen sits between the id and name columns in
            // the grid.
            return new object[] { row["id"], row["Linkmen"], row["Name"], row["Phone"] };
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Pick(e.RowIndex, celldbclick);
        }

        protected override Form AddForm()
        {
            FormSupplySet frm = new FormSupplySet();
            frm.click += new GoodsHandler(Bind);
            return frm;
        }

        private void InitializeComponent()
        {
            this.Column_Linkmen = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Linkmen,
                this.Column_Name,
                this.Column_Phone});
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // Column_Linkmen
            // 
            this.Column_Linkmen.HeaderText = "联系人";
            this.Column_Linkmen.Name = "Column_Linkmen";
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "供货商名称";
            // 
            // label1
            // 
            this.label1.Text = "双击选择供货商";
            // 
            // button_Add
            // 
            this.button_Add.Text = "新增供货商";
            // 
            // FormListSupply
            // 
            this.Name = "FormListSupply";
            this.Text = "选择供货商";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
