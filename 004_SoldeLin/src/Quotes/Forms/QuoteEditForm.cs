/*
 * Hosts the quote editor in a toolbar form and passes each user action to a QuoteEditPresenter,
 * which the constructor creates only at run time. SetBindings gives the embedded edit control both
 * the presenter and its Quote. The "Save and Close" item calls Save, both cancel items call
 * Cancel, and each item in the "Save and Rate" submenu records its UserRater before calling
 * SaveAndRate. Dispose also disposes the presenter.
 */
using CustomControls;
using DevExpress.XtraBars;
using Raters.Classes;
using System;
using System.Windows.Forms;
using Entities.Quotes;
using Common;

namespace SoldeLin.Quotes.Forms {
    public partial class QuoteEditForm : BaseEditForm, Interfaces.IQuoteEditView, IBaseEditView {
        /// <summary>
        /// The cast uses `as`, so this is null whenever Presenter does not hold a
        /// QuoteEditPresenter.
        /// </summary>
        public Classes.QuoteEditPresenter QuoteEditPresenter {
            get {
                return Presenter as Classes.QuoteEditPresenter;
            }
        }

        public UserRater UserRater { get; set; }

        public QuoteEditForm() {
            InitializeComponent();
            // In the designer no presenter is created and no rater items are added, so the
            // handlers below have no presenter there.
            if (!CustomControlMethods.IsDesignerHosted(this)) {
                Presenter = new Classes.QuoteEditPresenter(this);
                Raters.Classes.Raters.BuildRaterItems(raterSubItem, RaterClickEvent);
            }
        }

        private void RaterClickEvent(object sender, ItemClickEventArgs e) {
            // The rater comes from the clicked item's Tag and is stored before SaveAndRate runs; a
            // Tag that is not a UserRater leaves this null.
            UserRater = e.Item.Tag as UserRater;
            QuoteEditPresenter.SaveAndRate();
        }

        /// <summary>
        /// Reports the data as valid in every case.
        /// </summary>
        public override bool ValidateData() {
            return true;
        }

        public override void SetBindings() {
            // The presenter is handed over before the DataSource, so the control already has its
            // presenter when it receives the quote.
            quoteEditControl1.EditPresenter = QuoteEditPresenter;
            quoteEditControl1.DataSource = QuoteEditPresenter.Quote;
        }

        public void NewQuoteFromPolicy(Guid policyUID) {
            QuoteEditPresenter.NewQuoteFromPolicy(policyUID);
        }

        private void saveButtonItem_ItemClick(object sender, ItemClickEventArgs e) {
        }

        private void cancelButtonItem_ItemClick(object sender, ItemClickEventArgs e) {
            QuoteEditPresenter.Cancel();
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e) {
            QuoteEditPresenter.Save();
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e) {
            QuoteEditPresenter.Cancel();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            QuoteEditPresenter.Dispose();
            base.Dispose(disposing);
        }
    }
}
