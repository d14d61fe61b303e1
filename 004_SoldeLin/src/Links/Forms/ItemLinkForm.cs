/*
 * Hosts the item link tree in a form that PopulateItems fills from a note header; OK closes as is,
 * while Cancel asks the tree to roll back before closing.
 */
using System;
using System.Windows.Forms;
using Entities;
using SoldeLin.Links.Controls;

namespace SoldeLin.Links.Forms
{
	public partial class ItemLinkForm : CustomControls.FMCForm
	{
		#region Constructors
		public ItemLinkForm()
		{
			InitializeComponent();
		}
		#endregion // Constructors

		#region Public Methods
		public void PopulateItems(NoteHeader noteHeader)
		{
			itemLinkTreeControl1.PopulateItems(noteHeader);
		}
		#endregion // Public Methods

		#region Control Events
		private void okCancelControl1_OkClick(object sender, EventArgs e)
		{
			this.Close();
		}

		private void okCancelControl1_CancelClick(object sender, EventArgs e)
		{
			itemLinkTreeControl1.Rollback();
			this.Close();
		}
		#endregion // Control Events

		private void ItemLinkForm_Shown(object sender, EventArgs e)
		{
			// Shown fires only on the form's first display, so the starting section is set once.
			itemLinkTreeControl1.SetStartingSection(Notes.Controls.NoteSection.Acord);
		}
	}
}
