using System;
using System.Collections.Generic;
using System.Linq;
using Entities.Merge;
using Proxies;

namespace Reports.Merge.Controls
{
	/// <summary>
	/// Lists the merge templates a section may use (with IMS-only templates, no Word documents).
	/// </summary>
	public partial class MergeTemplateSelectionControl : CustomControls.BaseGridControl
	{
		private List<MergeTemplateView> _templates = new List<MergeTemplateView>();
		private MergeTemplateView _selected;

		public MergeTemplateSelectionControl()
		{
			InitializeComponent();
			this.GridDoubleClicked += (s, e) => DoubleClicked?.Invoke(this, e);
			this.CurrentChanged += (s, e) =>
			{
				_selected = IsEmpty() ? null : base.Selected<MergeTemplateView>();
				MergeTemplateViewSelected?.Invoke(_selected);
			};
		}

		public event EventHandler DoubleClicked;

		/// <summary>Called with the template picked in the list.</summary>
		public Action<MergeTemplateView> MergeTemplateViewSelected { get; set; }

		/// <summary>Called with a message for the user (no template to offer).</summary>
		public Action<string> SendMessage { get; set; }

		public new MergeTemplateView Selected
		{
			get { return _selected; }
			set { _selected = value; }
		}

		public void SetUpControl(bool editing, Guid? templateUID, string sectionCode = "", string dataSectionCode = "", bool imsOnlyTemplates = true)
		{
			_templates = ProxyManager.ReportingServiceProxy.GetMergeTemplateViews()
				.Where(t => editing || !t.Hidden)
				.Where(t => string.IsNullOrEmpty(sectionCode) || string.IsNullOrEmpty(t.Sections) || t.Sections.Split(',').Contains(sectionCode))
				.Where(t => !imsOnlyTemplates || !t.IsWordDoc)
				.ToList();
			FilterTemplates(templateUID);
			if (!_templates.Any())
				SendMessage?.Invoke("There are no templates to choose from.");
		}

		/// <summary>Shows the templates with the given one current.</summary>
		public void FilterTemplates(Guid? templateUID)
		{
			DataSource = _templates;
			if (templateUID.HasValue)
				Locate("UID", templateUID.Value);
			_selected = IsEmpty() ? null : base.Selected<MergeTemplateView>();
		}
	}
}
