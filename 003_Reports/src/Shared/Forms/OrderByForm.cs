/*
 * Lets the user build an ordered list of sort columns for a report's dataset by moving field items
 * between an available list and an order list, then turns the order list into an ORDER BY clause.
 * Open fills both lists from the dataset's fields and the report's saved sort, but only when the
 * report or dataset differs from the previous call, so reopening for the same pair shows the lists
 * as the user left them. MarkItemsForSave writes the order list back to the report and needs Open
 * to have set Report first.
 */
namespace Reports.Shared.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using CustomControls;
	using Entities;
	using ReportEntities.Reports;
	using Reports.Shared.Classes;

	/// <summary>
	/// Sets the columns a report is sorted by, in order. It starts from the report's saved sort.
	/// </summary>
	public partial class OrderByForm : FMCForm
	{
		/// <summary>
		/// Dataset code from the last Open; it prefixes every column in OrderBySql.
		/// </summary>
		private string _datasetCode;

		public OrderByForm()
		{
			this.InitializeComponent();
		}

		public Report Report { get; private set; }

		/// <summary>
		/// " ORDER BY code.Field1, code.Field2" for the chosen columns, or empty for none.
		/// </summary>
		public string OrderBySql { get; private set; } = string.Empty;

		public DialogResult Open(Report report, string datasetCode)
		{
			// Report is compared by reference, so a different object for the same report still
			// rebuilds both lists; the same pair skips the rebuild even after a Cancel.
			if (this.Report != report || _datasetCode != datasetCode)
			{
				this.Report = report;
				_datasetCode = datasetCode;

				List<Item> fields = DisplayMethods.BuildFieldItems(DisplayMethods.BuildFieldsList(datasetCode), datasetCode);
				// The in-memory list is used when it has entries or the report is unsaved (empty
				// UID, so nothing can be loaded); otherwise the sort is loaded by the report's
				// UID.
				List<ReportOrderBy> saved = report.ReportOrderBys.Any() || report.UID == Guid.Empty ? report.ReportOrderBys : DatasourceMethods.GetOrderBys(report.UID);

				this.availableListBox.Items.Clear();
				this.orderListBox.Items.Clear();
				// Walking by SequenceNumber keeps the saved order. A saved field name with no
				// match among the dataset's fields is dropped, and each match is removed from
				// fields so no item lands in both lists.
				foreach (ReportOrderBy orderBy in saved.OrderBy(o => o.SequenceNumber))
				{
					Item field = fields.FirstOrDefault(f => f.Value.ToString() == orderBy.FieldName);
					if (field != null)
					{
						this.orderListBox.Items.Add(field);
						fields.Remove(field);
					}
				}

				this.availableListBox.Items.AddRange(fields.ToArray());
			}

			DialogResult result = this.ShowDialog();
			// OrderBySql changes only on OK. For dataset code "X" with order items Name then Date
			// it becomes " ORDER BY X.Name, X.Date".
			if (result == DialogResult.OK)
			{
				List<string> columns = this.orderListBox.Items.Cast<Item>().Select(i => string.Format("{0}.{1}", _datasetCode, i.Value)).ToList();
				this.OrderBySql = columns.Any() ? " ORDER BY " + string.Join(", ", columns) : string.Empty;
			}

			return result;
		}

		/// <summary>
		/// Puts the chosen sort into the report's order-by list, to be saved with it.
		/// </summary>
		public void MarkItemsForSave()
		{
			// Every entry is replaced; the new ones get fresh UIDs and sequence numbers 0, 1, 2…
			// in list order.
			this.Report.ReportOrderBys.Clear();
			int sequence = 0;
			foreach (Item item in this.orderListBox.Items)
			{
				this.Report.ReportOrderBys.Add(new ReportOrderBy { UID = Guid.NewGuid(), ReportUID = this.Report.UID, FieldName = item.Value.ToString(), SequenceNumber = sequence++ });
			}
		}

		private static void Move(ListBox from, ListBox to)
		{
			// With no selection nothing moves; a moved item always goes to the end of the target
			// list.
			object item = from.SelectedItem;
			if (item != null)
			{
				from.Items.Remove(item);
				to.Items.Add(item);
			}
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			Move(this.availableListBox, this.orderListBox);
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			Move(this.orderListBox, this.availableListBox);
		}

		private void upButton_Click(object sender, EventArgs e)
		{
			int index = this.orderListBox.SelectedIndex;
			// Index 0 (already first) and -1 (no selection) do nothing; reselecting the moved item
			// lets repeated clicks keep raising it.
			if (index > 0)
			{
				object item = this.orderListBox.SelectedItem;
				this.orderListBox.Items.RemoveAt(index);
				this.orderListBox.Items.Insert(index - 1, item);
				this.orderListBox.SelectedIndex = index - 1;
			}
		}

		private void okCancelControl1_OkClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void okCancelControl1_CancelClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
