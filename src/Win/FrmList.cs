/*
 * Base list form with a toolbar, a title bar holding a one-row read-only condition grid, and a
 * result grid. QueryOperation sends the stored operation code and condition to the server and
 * binds the result table named by QueryReturnTableName. It then relabels matching columns with the
 * captions from the style rows. F1 shows every non-separator toolbar button with its tooltip.
 */
using System.Data;
using System.Windows.Forms;
using ZENLEREX.Server;

namespace ZENLEREX.Win.Frm
{
	/// <summary>
	/// 列表基类
	/// </summary>
	public class FrmList : Form
	{
		protected ToolBar toolBarBase;
		protected ImageList imageListBase;
		protected Panel TitleBar;
		protected DataGridView BrowseRowQueryCondition;
		protected C1.Win.C1FlexGrid.C1FlexGrid gridQuery1;

		public FrmList()
		{
			InitializeComponent();
		}

		#region 属性
		public string InputControlsStylesCode { get; set; }
		public string ServerQueryOperationObjectCode { get; set; }
		public string QueryReturnTableName { get; set; }
		/// <summary>
		/// 查询条件，未确定时为 null
		/// </summary>
		public string QueryCondition { get; set; }

		/// <summary>
		/// 已带查询条件打开：直接查询，不显示录入条件
		/// </summary>
		public bool ShowFormQuery { get; set; }
		#endregion

		#region Designer generated code
		private void InitializeComponent()
		{
			this.toolBarBase = new ToolBar();
			this.imageListBase = new ImageList();
			this.TitleBar = new Panel();
			this.BrowseRowQueryCondition = new DataGridView();
			this.gridQuery1 = new C1.Win.C1FlexGrid.C1FlexGrid();
			// 
			// toolBarBase
			// 
			this.toolBarBase.ImageList = this.imageListBase;
			this.toolBarBase.ShowToolTips = true;
			// 
			// BrowseRowQueryCondition
			// 
			this.BrowseRowQueryCondition.AllowUserToAddRows = false;
			this.BrowseRowQueryCondition.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.BrowseRowQueryCondition.Columns.Add("QueryCondition", "查询条件");
			this.BrowseRowQueryCondition.Dock = DockStyle.Fill;
			this.BrowseRowQueryCondition.Name = "BrowseRowQueryCondition";
			this.BrowseRowQueryCondition.ReadOnly = true;
			this.BrowseRowQueryCondition.RowHeadersVisible = false;
			this.BrowseRowQueryCondition.Rows.Add();
			// 
			// TitleBar
			// 
			this.TitleBar.Controls.Add(this.BrowseRowQueryCondition);
			this.TitleBar.Dock = DockStyle.Top;
			this.TitleBar.Height = 48;
			// 
			// gridQuery1
			// 
			this.gridQuery1.Dock = DockStyle.Fill;
			// 
			// FrmList
			// 
			this.Controls.Add(this.gridQuery1);
			this.Controls.Add(this.TitleBar);
			this.Controls.Add(this.toolBarBase);
			this.KeyPreview = true;
			this.KeyDown += new KeyEventHandler(this.FrmList_KeyDown);
		}
		#endregion

		#region 查询
		/// <summary>
		/// 按查询条件请求服务器查询，结果显示在表格中
		/// </summary>
		protected void QueryOperation()
		{
			// The table is looked up by name, so a name the returned DataSet lacks gives a null
			// table and leaves the grid unbound.
			this.gridQuery1.DataSource = AppServer.Query(ServerQueryOperationObjectCode, QueryCondition).Tables[QueryReturnTableName];
			// Headers can only be relabelled after binding creates the columns; style rows naming
			// no result column are skipped.
			foreach (DataRow style in CommonProcess.InputControlsStyles(InputControlsStylesCode))
				if (this.gridQuery1.Columns.Contains(style["Name"].ToString()))
					this.gridQuery1.Columns[style["Name"].ToString()].HeaderText = style["Caption"].ToString();
		}
		#endregion

		#region 帮助
		private void FrmList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.F1)
				return;
			string help = "";
			// Each button that is not a separator adds one line, with its text and tooltip
			// separated by a tab.
			foreach (ToolBarButton button in this.toolBarBase.Buttons)
				if (button.Style != ToolBarButtonStyle.Separator)
					help += button.Text + "\t" + button.ToolTipText + "\n";
			MessageBox.Show(help, this.Text + " 帮助");
		}
		#endregion
	}
}
