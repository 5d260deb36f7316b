/*
 * Shows a maximized query-result list whose toolbar and Escape key drive a single query routine.
 * Toolbar clicks are routed by each button's Tag string: Query opens the condition dialog, Refresh
 * reruns the query with the stored QueryCondition, Help sends F1 and Exit closes the form.
 * QueryCondition is shared state: the dialog sets it, and every later Refresh reuses it until the
 * dialog replaces it. On load, ShowFormQuery chooses between querying at once and asking for
 * conditions first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

using ZENLEREX.Win.Frm;

namespace ZENLEREX.Client.BM
{
	/// <summary>
	/// 列表类
	/// </summary>
	public class BM_AlertExpireList : FrmList
	{
		private ToolBarButton ExitButton;
		private ToolBarButton RefreshButton;
		private ToolBarButton SysHelpButton;
		private ToolBarButton toolBarButton4;
		private ToolBarButton QueryButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public BM_AlertExpireList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BM_AlertExpireList));
            this.RefreshButton = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.SysHelpButton = new System.Windows.Forms.ToolBarButton();
            this.ExitButton = new System.Windows.Forms.ToolBarButton();
            this.QueryButton = new System.Windows.Forms.ToolBarButton();
            ((System.ComponentModel.ISupportInitialize)(this.BrowseRowQueryCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuery1)).BeginInit();
            // 
            // gridQuery1
            // 
            this.gridQuery1.Name = "gridQuery1";
            // 
            // C1FlexGrid
            // 
            this.gridQuery1.Rows.Count = 2;
            // 
            // toolBarBase
            // 
            this.toolBarBase.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.QueryButton,
            this.RefreshButton,
            this.toolBarButton4,
            this.SysHelpButton,
            this.ExitButton});
            this.toolBarBase.Name = "toolBarBase";
            this.toolBarBase.Size = new System.Drawing.Size(1152, 43);
            this.toolBarBase.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.BaseSettoolBar_ButtonClick);
            // 
            // imageListBase
            // 
            this.imageListBase.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListBase.ImageStream")));
            // 
            // RefreshButton
            // 
            this.RefreshButton.ImageIndex = 8;
            this.RefreshButton.Tag = "RefreshButton";
            this.RefreshButton.Text = "刷新";
            // 
            // toolBarButton4
            // 
            this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // SysHelpButton
            // 
            this.SysHelpButton.ImageIndex = 9;
            this.SysHelpButton.Tag = "SysHelpButton";
            this.SysHelpButton.Text = "帮助";
            this.SysHelpButton.ToolTipText = "系统帮助信息(F1)";
            // 
            // ExitButton
            // 
            this.ExitButton.ImageIndex = 10;
            this.ExitButton.Tag = "ExitButton";
            this.ExitButton.Text = "退出";
            // 
            // QueryButton
            // 
            this.QueryButton.ImageIndex = 11;
            this.QueryButton.Tag = "QueryButton";
            this.QueryButton.Text = "查询";
            this.QueryButton.ToolTipText = "录入查询条件";
            // 
            // BM_AlertExpireList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(592, 323);
            this.InputControlsStylesCode = "BM_AlertExpireList";
            this.Name = "BM_AlertExpireList";
            this.QueryReturnTableName = "ReturnTable";
            this.ServerQueryOperationObjectCode = "BM_AlertExpire_Query";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BM_AlertExpireList_KeyDown);
            this.Load += new System.EventHandler(this.BM_AlertExpireList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BrowseRowQueryCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuery1)).EndInit();

		}
		#endregion
		
		/// <summary>
		///*********************************
		///		单据各种操作方法信息	*
		///*********************************
		/// </summary>
		
		#region 单据各种操作
		
		
		/// <summary>
		/// QueryButton
		/// </summary>
		/// <param name="bShowDialog">是否显示录入条件</param>
		private void QueryButtonOperation(bool bShowDialog)
		{
			// When the dialog is shown and leaves its QueryCondition null, the method returns
			// early, so the condition already stored stays in place and no query runs.
			if(bShowDialog)
			{
				using(BM_AlertExpireQc BM_AlertExpireQcForm = new BM_AlertExpireQc())
				{
					BM_AlertExpireQcForm.ShowDialog() ;
					if(BM_AlertExpireQcForm.QueryCondition != null)
					{
						QueryCondition= BM_AlertExpireQcForm.QueryCondition ;
                        new CommonProcess().BrowseRowData(this.TitleBar, "QueryCondition", BM_AlertExpireQcForm.TitleCondition);
                    }
					else return ;
				}
			}

			// Refresh reaches this check directly, and if no condition has ever been set, nothing
			// is queried.
			if(QueryCondition != null)
			{
				QueryOperation() ;
                
			}
		}
		
		#endregion
		
		
		/// <summary>
		///*********************************
		///			页面操作信息		*
		///*********************************
		/// </summary>
		
		#region 基类页面-ToolBar点击事件处理函数
		private void BaseSettoolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The separator button has no Tag, so its clicks end here.
			if(e.Button.Tag == null) 
				return ; 
			switch (e.Button.Tag.ToString())
			{
				case "QueryButton":
					
					QueryButtonOperation(true) ;
					break ;
					
				case "RefreshButton":
					
					QueryButtonOperation(false) ;
					break ;
					
				case "SysHelpButton":
					
					SendKeys.Send("{F1}");
					break ;
					
				case "ExitButton":
					
					this.Close();
					break ;
					
			}
		}
		#endregion

		#region 键盘事件
		private void BM_AlertExpireList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
					//退出
				case Keys.Escape :
					this.Close();
					break ;
			}
		}
		#endregion

		
		private void BM_AlertExpireList_Load(object sender, System.EventArgs e)
		{
			// If ShowFormQuery is true, the form queries with its current condition and stops; if
			// it is false, the form opens the condition dialog instead.
			if(ShowFormQuery ==true)
				QueryButtonOperation(false ) ;
			if(ShowFormQuery ==true)
				return;
			QueryButtonOperation(true);
		}
		
		
	}
}
