/*
 * Base dialog for entering query conditions. Setting the style code adds one captioned text input
 * per style row, stacked downward, and fills each input with its default value.
 * CreateQueryConditionString joins the non-blank inputs into a server condition and a readable
 * title. When every input is blank it leaves both properties unchanged.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZENLEREX.Win.UserControl;

namespace ZENLEREX.Win.Frm
{
	/// <summary>
	/// 查询条件录入基类
	/// </summary>
	public class FrmQueryConditionInput : Form
	{
		protected Button OkButton;
		protected Button DefaultButton;
		private StatusBar stateExplainBar;
		private string inputControlsStylesCode;

		public FrmQueryConditionInput()
		{
			InitializeComponent();
		}

		#region 属性
		/// <summary>
		/// 样式代码：每行一个录入控件
		/// </summary>
		public string InputControlsStylesCode
		{
			get { return inputControlsStylesCode; }
			set
			{
				inputControlsStylesCode = value;
				// The inputs start 12 pixels down, and each one sits 6 pixels below the previous
				// one; with 24-pixel-high inputs they land at 12, 42 and 72.
				int top = 12;
				foreach (DataRow style in CommonProcess.InputControlsStyles(value))
				{
					MyInputText input = new MyInputText();
					input.Caption = style["Caption"].ToString();
					input.Location = new Point(12, top);
					input.Name = style["Name"].ToString();
					this.Controls.Add(input);
					top += input.Height + 6;
				}
				// This must run after the loop, because it looks up each input by name and casts
				// it, which fails if the input does not exist yet.
				InputControlResume();
			}
		}

		public bool StateExplain
		{
			get { return stateExplainBar.Visible; }
			set { stateExplainBar.Visible = value; }
		}

		/// <summary>
		/// 查询条件，未确定时为 null
		/// </summary>
		public string QueryCondition { get; private set; }
		public string TitleCondition { get; private set; }
		#endregion

		#region Designer generated code
		private void InitializeComponent()
		{
			this.OkButton = new Button();
			this.DefaultButton = new Button();
			this.stateExplainBar = new StatusBar();
			// 
			// OkButton
			// 
			this.OkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.OkButton.Location = new Point(178, 170);
			this.OkButton.Text = "确定";
			// 
			// DefaultButton
			// 
			this.DefaultButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.DefaultButton.Location = new Point(259, 170);
			this.DefaultButton.Text = "默认";
			// 
			// stateExplainBar
			// 
			this.stateExplainBar.Text = "按确定查询";
			// 
			// FrmQueryConditionInput
			// 
			this.ClientSize = new Size(346, 229);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.DefaultButton);
			this.Controls.Add(this.stateExplainBar);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
		}
		#endregion

		#region 录入控件
		protected Control FindControl(string name)
		{
			// Only direct children are searched by Name, and a name with no match gives null.
			return this.Controls[name];
		}

		/// <summary>
		/// 录入控件恢复为样式的默认值
		/// </summary>
		protected void InputControlResume()
		{
			foreach (DataRow style in CommonProcess.InputControlsStyles(InputControlsStylesCode))
				((MyInputText)FindControl(style["Name"].ToString())).TextBoxText = style["DefaultValue"].ToString();
		}

		/// <summary>
		/// 由有值的录入控件生成查询条件；都没有值时提示并返回 false
		/// </summary>
		protected bool CreateQueryConditionString()
		{
			string query = "", title = "";
			foreach (Control control in this.Controls)
			{
				MyInputText input = control as MyInputText;
				if (input == null || input.TextBoxText.Trim() == "")
					continue;
				// Values are trimmed before joining; inputs A and B holding " 1" and "2" give the
				// condition A=1;B=2, and their captions are joined with two spaces in the title.
				query += (query == "" ? "" : ";") + input.Name + "=" + input.TextBoxText.Trim();
				title += (title == "" ? "" : "  ") + input.Caption + "：" + input.TextBoxText.Trim();
			}
			if (query == "")
			{
				MessageBox.Show("请录入查询条件", this.Text);
				return false;
			}
			QueryCondition = query;
			TitleCondition = title;
			return true;
		}
		#endregion
	}
}
