/*
 * User control that pairs an 80-pixel caption label with a text box to its right. Caption and
 * TextBoxText read and write those two child controls directly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZENLEREX.Win.UserControl
{
	/// <summary>
	/// 带标题的文本录入控件
	/// </summary>
	public class MyInputText : System.Windows.Forms.UserControl
	{
		private Label labelCaption;
		private TextBox textBox;

		public MyInputText()
		{
			InitializeComponent();
		}

		public string Caption
		{
			get { return labelCaption.Text; }
			set { labelCaption.Text = value; }
		}

		public string TextBoxText
		{
			get { return textBox.Text; }
			set { textBox.Text = value; }
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.labelCaption = new Label();
			this.textBox = new TextBox();
			// 
			// labelCaption
			// 
			this.labelCaption.Location = new Point(0, 3);
			this.labelCaption.Size = new Size(80, 20);
			// 
			// textBox
			// 
			this.textBox.Location = new Point(84, 0);
			this.textBox.Size = new Size(220, 21);
			// 
			// MyInputText
			// 
			this.Controls.Add(this.labelCaption);
			this.Controls.Add(this.textBox);
			this.Size = new Size(310, 24);
		}
		#endregion
	}
}
