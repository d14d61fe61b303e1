/*
 * Turns the prospects of an import run into a table for the user to check, one row per prospect,
 * and lists the columns that failed to map.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CustomControls;
using Entities;
using Entities.ProspectImport;
using SoldeLin.ProspectImporter.Classes;
using TelneniaEventAPI;

namespace SoldeLin.ProspectImporter.Forms
{
    /// <summary>
    /// Shows the prospects an import run made (one row each, with its file row's key) and the columns
    /// that could not be set, before they are saved; OK saves them.
    /// </summary>
    public partial class ProspectImportVerification : FMCForm
    {
        public ProspectImportVerification(List<Customer> prospects, List<ImportKey> keys, AdditionalFieldNames fieldNames, ProspectImportData data,
            EventCollection eventTracking, List<string> failedColumns)
        {
            InitializeComponent();
            Text = string.Format("Verify Import - {0}", data.FileName);

            // Columns are added without a type, so each holds strings.
            DataTable table = new DataTable();
            foreach (string column in new[] { "Row", "DisplayName", "FirstName", "LastName", "Company", "Street", "City", "State", "Zip" })
            {
                table.Columns.Add(column);
            }
            for (int i = 0; i < prospects.Count; i++)
            {
                Contact contact = prospects[i].PrimaryContact;
                // Keys pair with prospects by index: with 3 prospects and 2 keys, the third row's
                // Row cell is empty; a prospect without a primary contact leaves its name and
                // address cells empty.
                table.Rows.Add(i < keys.Count ? keys[i].OldID : string.Empty, prospects[i].DisplayName, contact?.FirstName, contact?.LastName, contact?.CompanyName,
                    contact?.BillingStreet1, contact?.BillingCity, contact?.BillingState, contact?.BillingZip);
            }
            dataGridView1.DataSource = table;

            lblSummary.Text = string.Format("{0} prospects to import.", prospects.Count);
            // Distinct shows a column that failed on many rows only once.
            lstFailed.Items.AddRange(failedColumns.Distinct().Cast<object>().ToArray());
        }
    }
}
