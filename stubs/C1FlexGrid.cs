// Stand-in for ComponentOne's C1FlexGrid, which no registry here serves: a DataGridView with
// only the members that this client calls.
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public class C1FlexGrid : DataGridView
	{
		public C1FlexGrid()
		{
			AllowUserToAddRows = false;
			ReadOnly = true;
			Rows = new RowCollection(this);
		}

		public new RowCollection Rows { get; private set; }

		// Binding drops the column that an unbound row count leaves.
		public new object DataSource
		{
			get { return base.DataSource; }
			set
			{
				base.DataSource = null;
				Columns.Clear();
				base.DataSource = value;
			}
		}
	}

	public class RowCollection
	{
		private readonly DataGridView grid;

		public RowCollection(DataGridView grid)
		{
			this.grid = grid;
		}

		// Counts the fixed header row too.
		public int Count
		{
			get { return grid.RowCount + 1; }
			set { grid.RowCount = value - 1; }
		}
	}
}
