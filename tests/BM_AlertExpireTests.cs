/*
 * xUnit tests that drive the alert list and its condition dialog on the UI thread. Helpers reach
 * protected handlers by reflection, find controls by name at any depth, and answer modal dialogs
 * from a timer. Parallel runs are disabled because the tests share Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENLEREX.Client.BM;
using ZENLEREX.Win.Frm;
using ZENLEREX.Win.UserControl;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BM_AlertExpireTests
{
	// Runs show; each modal form that opens meanwhile is handed to answer, and all are returned.
	static List<Form> Modal(Action show, Action<Form> answer)
	{
		List<Form> seen = new List<Form>();
		// A Forms timer ticks on this thread, so its ticks arrive only while show is pumping
		// messages, for example inside a modal dialog's loop.
		Timer timer = new Timer { Interval = 100 };
		timer.Tick += (s, e) =>
		{
			// The list of open forms is copied because an answer may close a form mid-loop, and
			// seen stops a dialog from being answered twice.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				if (form.Modal && !seen.Contains(form)) { seen.Add(form); answer(form); }
		};
		timer.Start();
		// This call blocks while a modal dialog is open, so each answer must close its dialog or
		// the test hangs.
		show();
		timer.Dispose();
		return seen;
	}

	static object Call(object target, Type type, string method, params object[] args)
	{
		// Only non-public instance methods are found; invoking OnButtonClick raises the toolbar's
		// ButtonClick handlers.
		return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
	}

	static T Find<T>(Control form, string name) where T : Control
	{
		// Nested controls are searched and the first match is taken; a name with no match throws
		// IndexOutOfRangeException.
		return (T)form.Controls.Find(name, true)[0];
	}

	static void Click(Form list, string text)
	{
		ToolBar bar = Find<ToolBar>(list, "toolBarBase");
		Call(bar, typeof(ToolBar), "OnButtonClick", new ToolBarButtonClickEventArgs(bar.Buttons.Cast<ToolBarButton>().First(b => b.Text == text)));
	}

	static void Key(Form form, Keys key)
	{
		Call(form, typeof(Control), "OnKeyDown", new KeyEventArgs(key));
	}

	static BM_AlertExpireList Preset(string condition)
	{
		BM_AlertExpireList list = new BM_AlertExpireList { QueryCondition = condition, ShowFormQuery = true };
		list.Show();
		return list;
	}

	static DataTable Grid(Form list)
	{
		return (DataTable)Find<DataGridView>(list, "gridQuery1").DataSource;
	}

	static string[] Items(Form list)
	{
		return Grid(list).Rows.Cast<DataRow>().Select(row => (string)row["ItemName"]).ToArray();
	}

	[Fact]
	public void OkQueriesTheOverdueItemsAndShowsTheCondition()
	{
		BM_AlertExpireList list = new BM_AlertExpireList();
		Assert.IsType<BM_AlertExpireQc>(Modal(list.Show, f => Find<Button>(f, "OkButton").PerformClick()).Single());
		Assert.Equal(new[] { "投影仪", "笔记本电脑" }, Items(list));
		Assert.Equal("物品", Find<DataGridView>(list, "gridQuery1").Columns["ItemName"].HeaderText);
		Assert.StartsWith("当前日期：", (string)Find<DataGridView>(list, "BrowseRowQueryCondition").Rows[0].Cells["QueryCondition"].Value);
		list.Close();
	}

	[Fact]
	public void DefaultRestoresTheInputs()
	{
		BM_AlertExpireQc qc = new BM_AlertExpireQc();
		qc.Show();
		MyInputText input = Find<MyInputText>(qc, "CurrDate");
		input.TextBoxText = "2026-01-01";
		Find<Button>(qc, "DefaultButton").PerformClick();
		Assert.Equal("", input.TextBoxText);
		qc.Close();
	}

	[Fact]
	public void ClosingTheDialogWithoutOkLeavesTheListUnqueried()
	{
		BM_AlertExpireList list = new BM_AlertExpireList();
		Modal(list.Show, f => f.Close());
		Assert.Null(list.QueryCondition);
		Assert.Null(Grid(list));
		list.Close();
	}

	[Fact]
	public void RefreshRunsTheLastConditionAgain()
	{
		BM_AlertExpireList list = Preset(null);
		Click(list, "刷新");
		Assert.Null(Grid(list));
		list.QueryCondition = "CurrDate=" + DateTime.Now;
		Click(list, "刷新");
		Assert.Equal(2, Grid(list).Rows.Count);
		list.Close();
	}

	[Fact]
	public void APresetConditionIsQueriedOnLoadWithoutTheDialog()
	{
		BM_AlertExpireList list = null;
		// No dialog appearing shows that the preset condition skipped the condition dialog.
		Assert.Empty(Modal(() => list = Preset("CurrDate=2026-11-30"), f => f.Close()));
		Assert.Equal(new[] { "投影仪" }, Items(list));
		list.Close();
	}

	[Fact]
	public void F1ShowsTheHelpWithTheToolbarCommands()
	{
		BM_AlertExpireList list = Preset(null);
		string help = null;
		// The help text is read from the message box form's private msgbox_text field before the
		// form is closed.
		Modal(() => Key(list, Keys.F1), f => { help = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f); f.Close(); });
		Assert.Contains("查询\t录入查询条件", help);
		Assert.Contains("退出", help);
		list.Close();
	}

	[Fact]
	public void ExitAndEscCloseTheList()
	{
		BM_AlertExpireList list = Preset(null);
		Click(list, "退出");
		// Closing a form that was opened with Show disposes it, so IsDisposed shows that the list
		// was closed.
		Assert.True(list.IsDisposed);
		list = Preset(null);
		Key(list, Keys.Escape);
		Assert.True(list.IsDisposed);
	}

	[Fact]
	public void WithNoValueNoConditionIsBuiltAndTheDialogStaysOpen()
	{
		BM_AlertExpireQc qc = new BM_AlertExpireQc();
		qc.Show();
		object built = null;
		// Exactly one modal form, the prompt, appears, and closing it lets the call return false.
		Assert.Single(Modal(() => built = Call(qc, typeof(FrmQueryConditionInput), "CreateQueryConditionString"), f => f.Close()));
		Assert.Equal(false, built);
		Assert.Null(qc.QueryCondition);
		Assert.True(qc.Visible);
		qc.Close();
	}
}
