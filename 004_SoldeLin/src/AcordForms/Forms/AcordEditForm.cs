using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraBars;
using Entities;
using SoldeLin.AcordForms.Classes;
using SoldeLin.AcordForms.Controls;
using SoldeLin.AcordForms.Interface;
using SoldeLin.Core.Classes;

namespace SoldeLin.AcordForms.Forms
{
    /// <summary>
    /// The ACORD form window: the edition's PDF with its fields, the holder and vehicle bars, and
    /// the output actions (print, PDF, e-mail, file center, NY ID card).
    /// </summary>
    public partial class AcordEditForm : BaseEditForm, IAcordEditView
    {
        public AcordEditForm()
        {
            InitializeComponent();
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new AcordEditPresenter(this);
                saveButtonItem.ItemClick += (s, e) => Presenter.Save();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
                AddButton("Select Form", (s, e) => SelectEdition());
                AddButton("Fill From Customer", (s, e) => EditPresenter.FillNewForm());
                AddButton("Link Policies", (s, e) => EditPresenter.LinkPolicies());
                AddButton("Stamp", (s, e) => stampsPopupMenu.ShowPopup(Cursor.Position));
                AddButton("Print", (s, e) => EditPresenter.Print());
                AddButton("Export PDF", (s, e) => EditPresenter.ExportToPDF());
                AddButton("E-mail", (s, e) => EditPresenter.Email());
                AddButton("To Document", (s, e) => EditPresenter.SendToFileCenter(true));
                AddButton("To Batch", (s, e) => EditPresenter.SendToFileCenter(false));
                AddButton("NY ID Card", (s, e) => new NYIDCard().Parse(pdfViewer.GetFDF()));
                Helpers.AddStampMenuItems(stampsPopupMenu, "ACORD", (s, e) => EditPresenter.ApplyStamp(((Stamp)e.Item.Tag).Text));
                holderToolbarControl.HolderSelected += (previous, holder) => EditPresenter.UpdateSelectedHolder(previous, holder);
                holderToolbarControl.AddHolder += (s, e) => AddHolder();
                holderToolbarControl.EditHolder += (s, e) => EditHolder();
                vehicleDriverToolbarControl.VehicleSelected += (s, e) => EditPresenter.FillVehicle(vehicleDriverToolbarControl.SelectedRiskUID, "A");
            }
        }

        private AcordEditPresenter EditPresenter
        {
            get { return Presenter as AcordEditPresenter; }
        }

        public PDFViewer PDFViewer
        {
            get { return pdfViewer; }
        }

        public HolderToolbarControl HolderToolbar
        {
            get { return holderToolbarControl; }
        }

        public VehicleDriverToolbarControl VehicleDriverToolbar
        {
            get { return vehicleDriverToolbarControl; }
        }

        private void AddButton(string caption, ItemClickEventHandler click)
        {
            BarButtonItem item = new BarButtonItem(barManager, caption) { PaintStyle = BarItemPaintStyle.Caption };
            item.ItemClick += click;
            mainToolbar.AddItem(item);
        }

        /// <summary>
        /// A new form for the customer: the user picks the edition, which is then filled from the
        /// customer and the linked policies.
        /// </summary>
        public void New(Guid customerUID)
        {
            DefaultNew(customerUID);
            SelectEdition();
        }

        /// <summary>A new form for the customer on the source form's edition, with its values and holders.</summary>
        public void New(Guid customerUID, Guid sourceFormUID)
        {
            DefaultNew(customerUID);
            AcordForm source = Proxies.ProxyManager.ThickDataServiceProxy.GetAcordForm(sourceFormUID, false);
            EditPresenter.UpdateAcordFormEdition(source.AcordEdition.Name, source.AcordEdition.Edition, source.AcordEdition.State);
            EditPresenter.CopyDataFromSourceForm(sourceFormUID);
        }

        /// <summary>A new form from a template's edition and values, then filled from the customer.</summary>
        public void NewFromTemplate(Guid customerUID, Guid templateUID)
        {
            DefaultNew(customerUID);
            EditPresenter.UpdateFromTemplate(templateUID);
            EditPresenter.FillNewForm();
        }

        /// <summary>
        /// A new schedule form for the risks (vehicles or drivers): enough pages are appended for
        /// them, then the customer and each risk are filled in.
        /// </summary>
        public void New(Guid customerUID, List<Guid> risks, string formName, DateTime formEdition, string formState)
        {
            DefaultNew(customerUID);
            AcordForm acordForm = EditPresenter.AcordForm;
            acordForm.Name = formName;
            acordForm.Edition = formEdition;
            acordForm.State = formState;
            AcordEdition edition = Proxies.ProxyManager.ThinDataServiceProxy.GetAcordEdition(formName, formEdition, formState);
            int perPage = edition.SetupFormNumber == 129 ? 5 : edition.SetupFormNumber == 163 ? 24 : Math.Max(1, EditPresenter.FieldContainsCount);
            acordForm.AdditionalPageCount = (risks.Count - 1) / perPage;
            EditPresenter.UpdateAcordFormEdition(formName, formEdition, formState);
            EditPresenter.FillNewForm();
            EditPresenter.FillRisks(risks);
        }

        /// <summary>A new form for the customer with the policy linked: the user picks the edition, which is then filled.</summary>
        public void NewFromPolicy(Guid customerUID, Guid policyUID)
        {
            DefaultNew(customerUID);
            LinkPolicy(policyUID);
            SelectEdition();
        }

        /// <summary>A new form on the source form's edition, with its values, and the policy linked and filled.</summary>
        public void NewFromPolicy(Guid customerUID, Guid policyUID, Guid sourceFormUID)
        {
            New(customerUID, sourceFormUID);
            LinkPolicy(policyUID);
            EditPresenter.FillPolicies(false);
        }

        /// <summary>A new form from a template, with the policy linked, then filled from the customer and the policy.</summary>
        public void NewFromTemplateAndPolicy(Guid customerUID, Guid policyUID, Guid templateUID)
        {
            DefaultNew(customerUID);
            EditPresenter.UpdateFromTemplate(templateUID);
            LinkPolicy(policyUID);
            EditPresenter.FillNewForm();
        }

        private void LinkPolicy(Guid policyUID)
        {
            EditPresenter.AcordForm.AcordFormPolicies.Add(new AcordFormPolicy { UID = Guid.NewGuid(), SlotLetter = "A", InsurerLetter = "A", DisplayNameType = "W", PolicyUID = policyUID });
        }

        public void NewTemplate()
        {
            DefaultNew(Guid.Empty);
            SelectEdition();
        }

        public void Edit(Guid acordUID)
        {
            EditPresenter.Edit(acordUID);
        }

        public void View(Guid acordUID)
        {
            EditPresenter.View(acordUID);
        }

        public void Print(List<Guid> acordUIDs)
        {
            EditPresenter.Print(acordUIDs);
        }

        /// <summary>Lets the user pick the edition; a new form is then filled.</summary>
        public void SelectEdition()
        {
            using (AcordEditionsForm editions = new AcordEditionsForm())
            {
                editions.ShowForms();
                if (editions.Selected == null)
                {
                    return;
                }
                EditPresenter.UpdateAcordFormEdition(editions.Selected.Name, editions.Selected.Edition, editions.Selected.State);
                EditPresenter.FillNewForm();
            }
        }

        private void AddHolder()
        {
            AcordForm acordForm = EditPresenter.AcordForm;
            FormManager.NewHolder(acordForm, true, null);
            holderToolbarControl.DataSource = acordForm.Holders;
            holderToolbarControl.SelectHolder(acordForm.Holders.Last());
        }

        private void EditHolder()
        {
            Holder holder = holderToolbarControl.SelectedHolder;
            if (holder == null || holder == EditPresenter.BlankHolder)
            {
                return;
            }
            FormManager.EditHolder(holder, null);
            holderToolbarControl.DataSource = EditPresenter.AcordForm.Holders;
            EditPresenter.FillHolder(holder);
        }

        public override void SetBindings()
        {
            AcordForm acordForm = EditPresenter.AcordForm;
            if (acordForm.AcordEdition != null)
            {
                // The form keeps the edition it is made on, so a reload finds the same PDF.
                acordForm.Name = acordForm.AcordEdition.Name;
                acordForm.Edition = acordForm.AcordEdition.Edition;
                acordForm.State = acordForm.AcordEdition.State;
            }
            descriptionTextEdit.DataBindings.Clear();
            descriptionTextEdit.DataBindings.Add("EditValue", acordForm, "AlternateDescription", true, DataSourceUpdateMode.OnPropertyChanged);
            holderToolbarControl.Visible = acordForm.AcordEdition?.AcordFormSetup?.HasHolders ?? false;
            vehicleDriverToolbarControl.Visible = acordForm.AcordEdition?.AcordFormSetup?.ShowVehicleSelection ?? false;
            holderToolbarControl.DataSource = acordForm.Holders;
        }

        /// <summary>The fields' values go to the form's FDF so a change in the PDF counts as a change.</summary>
        public override bool ValidateData()
        {
            AcordForm acordForm = EditPresenter.AcordForm;
            if (acordForm != null && acordForm.AcordEdition != null)
            {
                string fdf = pdfViewer.GetFDF();
                if (fdf != acordForm.FDF)
                {
                    acordForm.FDF = fdf;
                }
            }
            return base.ValidateData();
        }
    }
}
