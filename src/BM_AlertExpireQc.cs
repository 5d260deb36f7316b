using System;
using System.Drawing;
using System.Windows.Forms;
using ZENLEREX.Win.UserControl;
using System.ComponentModel;
using ZENLEREX.Win.Common;

using ZENLEREX.Win.Frm;

namespace ZENLEREX.Client.BM
{
	/// <summary>
	///*********************************
	///			查询录入			*
	///*********************************
	/// </summary>
	public class BM_AlertExpireQc : FrmQueryConditionInput
	{
		/// <summary>
        /// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BM_AlertExpireQc()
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
				if (components != null) 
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
            // 
            // OkButton
            // 
            this.OkButton.Name = "OkButton";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // DefaultButton
            // 
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // BM_AlertExpireQc
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(346, 229);
            this.InputControlsStylesCode = "BM_AlertExpireQc";
            this.Name = "BM_AlertExpireQc";
            this.StateExplain = false;
            this.Text = "超期返还预警查询条件";
		}
		#endregion
		
		/// <summary>
		///*********************************
		///			查询录入信息		*
		///*********************************
		/// </summary>
		
		#region 录入条件

		/// <summary>
		/// 重置查询条件
		/// </summary>
		private void DefaultButton_Click(object sender, System.EventArgs e)
		{
			// Restores the input controls to their default values.
			InputControlResume() ;
		}
		
		
		/// <summary>
		/// 确定查询条件
		/// </summary>
		private void OkButton_Click(object sender, System.EventArgs e)
		{
			// The date is stamped before the condition string is built so that the string includes
			// the current date.
			SetCurrDate() ;
			// The dialog closes only when a condition string is built; otherwise it stays open for
			// correction.
			if(CreateQueryConditionString())
				this.Close();
		}

		#endregion

		/// <summary>
		/// 设置日期控件
		/// </summary>
		private void SetCurrDate()
		{
			((MyInputText)this.FindControl("CurrDate")).TextBoxText=StaticVariable.NewDateTime.ToString().Trim() ;
		}

		
	}
}
