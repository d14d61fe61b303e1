/*
 * Imports an Erie commission CSV into a new CommissionTransaction and saves it. ProcessWorksheet
 * opens the file into an ExcelWorkbook table and stops with a message if the table is empty.
 * Otherwise each row with a POLICY value becomes a CommissionEntry carrying rate, amounts, dates,
 * a reformatted policy number and a commission type taken from the tenth policy character. Each
 * entry is matched to a policy as it is added. The finished transaction, dated to the previous
 * month, is saved through the thin data service, and the wait form is closed on success, on an
 * empty file and before any exception is rethrown.
 */
using CommissionMapping.Classes;
using DevExpress.XtraWaitForm;
using Entities.Accounting;
using SoldeLin.Core.Shared;
using Proxies;
using SystemShared;
using System;
using System.Windows.Forms;
using System.Data;

namespace SoldeLin.Accounting.Classes
{
    /// <summary>
    /// Holds one file path. Methods.ProcessErieCommissionSheet creates one instance per file.
    /// </summary>
    class ErieCommissionSheet
    {
        #region Local Fields

        ExcelWorkbook _workbook;
        private string _filePath;

        #endregion

        #region Constructor

        public ErieCommissionSheet(string filePath)
        {
            _filePath = filePath;
        }

        #endregion

        #region Local Methods

        #region Create CommissionTransaction

        public void ProcessWorksheet()
        {
            UpdateManager.ShowWaitForm("Processing Erie Commission Sheet", ShowFormOnTopMode.ObsoleteAboveParent);
            try
            {

            //--Open the XSL File in DataTable:
            _workbook = new ExcelWorkbook();
            _workbook.OpenCSV(_filePath, true);

            if (_workbook.IsEmpty())
            {
                UpdateManager.CloseWaitForm();
                MessageBox.Show("Commission sheet is empty.");
                return;
            }

            // One month back, the same period rule that CommissionEditPresenter uses for new
            // sheets.
            var commissionPeriod = DateTime.Today.AddMonths(-1);

            var commissionTransaction = new CommissionTransaction()
            {
                UID = Guid.NewGuid(),
                Year = commissionPeriod.Year,
                MonthNumber = commissionPeriod.Month
            };

            var sequenceNumber = 1;
            foreach (DataRow row in _workbook.ExcelTable.Rows)
            {
                // Rows whose POLICY is null are skipped and use up no sequence number.
                if (row.Field<string>("POLICY") != null)
                {
                    var commissionEntry = new CommissionEntry()
                    {
                        UID = Guid.NewGuid()
                    };

                    try
                    {
                        // COMM PERCENT may hold an int or a double. Field<int?> throws on a double
                        // cell, so the empty catch lets the double read be tried next; a rate that
                        // fits neither type stays null.
                        commissionEntry.Rate = row.Field<int?>("COMM PERCENT");
                    }
                    catch
                    {

                    }

                    if (commissionEntry.Rate == null)
                    {
                        try
                        {
                            commissionEntry.Rate = row.Field<double?>("COMM PERCENT");
                        }
                        catch
                        {

                        }
                    }

                    // Missing amounts become zero rather than null, and the double cell values are
                    // cast to decimal.
                    commissionEntry.CommissionAmount = (decimal)(row.Field<double?>("COMM AMT") ?? 0);
                    commissionEntry.GrossAmount = (decimal?)(row.Field<double?>("COMM PREM") ?? 0);
                    // Numbering starts at 1 and counts only the rows that are imported.
                    commissionEntry.SequenceNumber = sequenceNumber++;
                    commissionEntry.IsCustomImport = true;
                    commissionEntry.CustomImportCode = "ERIE";
                    // TRANS DATE, EXP DATE and EFF DATE are read as non-nullable DateTime. Each
                    // policy row must have them, because a null cell makes Field<DateTime> throw
                    // and the whole import falls through to the catch below.
                    commissionEntry.TransactionDate = row.Field<DateTime>("TRANS DATE");

                    //--Q01-4000016
                    //--QD2-3000109-N
                    var policyNumber = row.Field<string>("POLICY");
                    // POLICY must have at least ten characters. For example, "D23000109N" becomes
                    // "Q" + "D2" + "-" + "3000109", giving "QD2-3000109", and its tenth character,
                    // N, sets the type below.
                    commissionEntry.CustomImportPolicyNumber = "Q" + policyNumber.Substring(0,2) + "-" + policyNumber.Substring(2,7);
                    commissionEntry.CustomImportPolicyLine = row.Field<string>("LINE OF BUSINESS");

                    //--"R" is re-write (renewal).
                    if (policyNumber[9] == 'N' || policyNumber[9] == 'R')
                    {
                        // Only the tenth character decides the type: N gives NBS, R gives RWL, and
                        // anything else gives UNK.
                        commissionEntry.CommissionType = policyNumber[9] == 'N' ? "NBS" : "RWL";
                    }
                    else
                    {
                        commissionEntry.CommissionType = "UNK";
                    }

                    commissionEntry.CustomImportExpirationDate = row.Field<DateTime>("EXP DATE");
                    commissionEntry.CustomImportEffectiveDate = row.Field<DateTime>("EFF DATE");

                    commissionTransaction.AddCommissionEntry(commissionEntry);
                    // Rewritten with the same value on every row. This is the address
                    // CommissionEditPresenter.MatchTransaction uses to look up the carrier when
                    // none is set.
                    commissionTransaction.MachineAddress = "GEN814ERIEINS";

                    // Because CustomImportCode is ERIE, Methods.MatchCommissionEntry takes the
                    // Erie policy lookup by the reformatted number.
                    Methods.MatchCommissionEntry(commissionEntry);
                }
            }

            // A non-empty file with no POLICY rows is still saved, as a transaction with no
            // entries.
            ProxyManager.ThinDataServiceProxy.SaveCommissionTransaction(
                commissionTransaction,
                SystemGlobals.User.UID);
            }
            catch
            {
                // Closes the wait form before rethrowing so a failed import does not leave it
                // open. The caller receives the original exception.
                UpdateManager.CloseWaitForm();
                throw;
            }

            UpdateManager.CloseWaitForm();
        }

        #endregion

        #endregion
    }
}
