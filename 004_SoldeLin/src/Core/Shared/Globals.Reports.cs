using System;
using Reports.Main.Forms;
using Reports.Shared.Classes;

namespace SoldeLin.Core.Shared
{
    /// <summary>
    /// The one search screen of the program, and the entity the user last selected.
    /// </summary>
    public static partial class Globals
    {
        public static SearchForm SearchForm { get; private set; }

        public static string SelectedEntityType { get; private set; }

        public static Guid SelectedEntityUID { get; private set; }

        /// <summary>
        /// Creates the search screen once (again after it is disposed), listed in the main window's
        /// form manager; its go-to commands open records through the program's pop-out hooks.
        /// </summary>
        public static void SetupSearchForm()
        {
            if (SearchForm != null && !SearchForm.IsDisposed)
            {
                return;
            }

            // The records whose screens are in the program: customers and agency records (their
            // pop-outs), policies, notes and tasks (note headers) and files.
            PopOutObjectManager.PopOutCustomer = PopOutObjectManager.PopOutCustomer ?? (uid => DatasourceMethods.GetSearchEntity(uid)?.EntityType == "R"
                ? SoldeLin.Entity.Classes.FormManager.DisplayAgencyRecordPopOut(uid)
                : SoldeLin.Entity.Classes.FormManager.DisplayCustomerPopOut(uid));
            PopOutObjectManager.PopOutPolicy = PopOutObjectManager.PopOutPolicy ?? (uid => SoldeLin.Policies.Classes.FormManager.DisplayPolicy(uid));
            PopOutObjectManager.PopOutNote = PopOutObjectManager.PopOutNote ?? (uid => SoldeLin.Notes.Classes.FormManager.EditNote(uid, null));
            PopOutObjectManager.PopOutTask = PopOutObjectManager.PopOutTask ?? (uid => SoldeLin.Notes.Classes.FormManager.EditNote(uid, null));
            PopOutObjectManager.PopOutFile = PopOutObjectManager.PopOutFile ?? (uid => SoldeLin.FileCenter.Classes.FormManager.ViewDocument(uid, true, null));

            SearchForm = new SearchForm();
            SearchForm.FMC = UpdateManager.FMC;
            SearchForm.PopOutEntity = uid => PopOutObjectManager.PopOutCustomer?.Invoke(uid);
            SearchForm.PopOutNote = uid => PopOutObjectManager.PopOutNote?.Invoke(uid);
            SearchForm.PopOutFile = uid => PopOutObjectManager.PopOutFile?.Invoke(uid);
            SearchForm.PopOutPolicy = uid => PopOutObjectManager.PopOutPolicy?.Invoke(uid);
        }

        public static void SetSelectedEntity(string entityType, Guid entityUID)
        {
            SelectedEntityType = entityType;
            SelectedEntityUID = entityUID;
        }
    }
}
