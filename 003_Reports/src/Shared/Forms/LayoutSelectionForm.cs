namespace Reports.Shared.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using CustomControls;
	using ReportEntities.Reports;
	using Reports.Shared.Classes;
	using SystemShared;

	/// <summary>
	/// Picks the layout a report prints with, among the layouts of its category (or, when the
	/// category has none, of its result dataset).
	/// </summary>
	public partial class LayoutSelectionForm : FMCForm
	{
		public LayoutSelectionForm()
		{
			this.InitializeComponent();
		}

		public ReportLayout SelectedLayout { get; private set; }

		/// <summary>
		/// The result dataset the picked layout prints.
		/// </summary>
		public ReportDatasetCode DatasetCode
		{
			get { return this.SelectedLayout == null ? null : UtilityMethods.GetDatasetCode(this.SelectedLayout.DatasetCode); }
		}

		public DialogResult Open(Guid categoryUID)
		{
			return this.Open(categoryUID, null, new List<string>(), false);
		}

		/// <summary>
		/// With skipShowForm, a report that already has one of these layouts runs with it without
		/// asking.
		/// </summary>
		public DialogResult Open(Guid categoryUID, Guid? layoutUID, List<string> sectionsWithContent, bool skipShowForm)
		{
			List<ReportLayout> layouts = SetupMethods.ReturnLayouts(categoryUID, SystemTypes.ReportCategories);
			ReportCategory category = UtilityMethods.GetCategory(categoryUID);
			if (!layouts.Any() && category != null)
			{
				layouts = SetupMethods.ReturnLayouts(category.ResultCode);
			}

			this.layoutGridControl1.DataSource = layouts;
			this.layoutGridControl1.SetSelectedLayout(layoutUID);

			ReportLayout current = layouts.FirstOrDefault(l => l.UID == layoutUID);
			if (skipShowForm && current != null)
			{
				this.SelectedLayout = current;
				return DialogResult.OK;
			}

			return this.ShowDialog();
		}

		private void Accept()
		{
			this.SelectedLayout = this.layoutGridControl1.IsEmpty() ? null : this.layoutGridControl1.Selected();
			if (this.SelectedLayout == null)
			{
				MessageBox.Show("Please select a layout.");
				return;
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void okCancelControl1_OkClick(object sender, EventArgs e)
		{
			this.Accept();
		}

		private void okCancelControl1_CancelClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void layoutGridControl1_GridDoubleClicked(object sender, EventArgs e)
		{
			this.Accept();
		}
	}
}
