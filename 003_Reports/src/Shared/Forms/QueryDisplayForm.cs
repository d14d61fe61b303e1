namespace Reports.Shared.Forms
{
	using System.Collections.Generic;
	using System.Linq;
	using CustomControls;
	using ReportEntities;

	/// <summary>
	/// Shows the SQL a report's filters build, with the values of its parameters.
	/// </summary>
	public partial class QueryDisplayForm : FMCForm
	{
		public QueryDisplayForm()
		{
			this.InitializeComponent();
		}

		public void Open(string sql, List<ParameterItem> parameters)
		{
			this.queryMemoEdit.Text = sql;
			this.parametersMemoEdit.Text = string.Join("\r\n", (parameters ?? new List<ParameterItem>()).Select(p => string.Format("{0} = {1}", p.Name, p.Value)));

			this.Show();
		}
	}
}
