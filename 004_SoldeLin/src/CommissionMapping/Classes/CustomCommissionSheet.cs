/*
 * Imports a carrier's commission sheet, read as CSV or Excel depending on the mapping's file type,
 * into one commission transaction. The constructor loads the column mapping by UID.
 * ProcessWorksheet reads the file and builds one entry per row that has a policy number, taking
 * each value from the mapped column names. It matches each entry and saves the transaction under
 * the current user. A wait form stays up for the whole run and is closed on the empty-sheet
 * return, on success and before any error is rethrown.
 */
using Disposition.Classes;
using Entities.Accounting;
using SoldeLin.Accounting.Classes;
using SoldeLin.Core.Shared;
using Proxies;
using System;
using System.Data;

namespace CommissionMapping.Classes
{
    class CustomCommissionSheet
    {
        ExcelWorkbook _workbook;
        String _filePath;
        Entities.Accounting.CommissionMapping _mapping;

        public CustomCommissionSheet(String filePath, Guid mappingUID)
        {
            _filePath = filePath;
            _mapping = ProxyManager.ThinDataServiceProxy.GetCommissionMapping(mappingUID);
        }

        public void ProcessWorksheet()
        {
            UpdateManager.ShowWaitForm("Processing Commission Sheet", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);
            try
            {
            _workbook = new ExcelWorkbook();
            if (_mapping.FileType == "CSV")
                _workbook.ReadingCSVFile(_filePath);
            else
                _workbook.ReadingExcelFile(_filePath);

            if (_workbook.IsEmpty())
            {
                UpdateManager.CloseWaitForm();
                System.Windows.Forms.MessageBox.Show("Commission sheet is empty.");
                return;
            }

            // The transaction is dated to the previous calendar month, so a run in January gives
            // month 12 of the prior year.
            DateTime commDate = DateTime.Today.AddMonths(-1);
            CommissionTransaction trans = new CommissionTransaction()
            {
                UID = Guid.NewGuid(),
                Year = commDate.Year,
                MonthNumber = commDate.Month,
            };

            // Only kept rows advance this counter, so skipped rows leave no gaps in the sequence.
            int sequenceNum = 1;
            // Fetched once and stamped on the transaction, not looked up per row.
            String machineAddress = ProxyManager.ThinDataServiceProxy.GetCarrier(_mapping.CarrierUID).MachineAddress;
            foreach (DataRow row in _workbook.ExcelTable.Rows)
            {
                // A null or DBNull policy cell converts to an empty string, so blank and missing
                // rows are both skipped.
                if (String.IsNullOrEmpty(Convert.ToString(row[_mapping.PolicyNumber])))
                    continue;

                CommissionEntry entry = new CommissionEntry() { UID = Guid.NewGuid() };
                // A non-numeric or DBNull amount throws here, which aborts the whole import before
                // anything is saved.
                entry.CommissionAmount = Convert.ToDecimal(row[_mapping.CommissionAmount]);
                entry.GrossAmount = Convert.ToDecimal(row[_mapping.CommissionPremium]);
                entry.SequenceNumber = sequenceNum++;
                entry.IsCustomImport = true;
                entry.CustomImportCode = "CUST";
                // Typed date columns are read directly, while text columns are parsed with
                // DateTime.Parse, which throws on empty or unparseable text.
                entry.TransactionDate = row.Table.Columns[_mapping.TransactionDate].DataType == typeof(DateTime) ? row.Field<DateTime>(_mapping.TransactionDate) : DateTime.Parse(row.Field<string>(_mapping.TransactionDate));
                entry.CustomImportPolicyNumber = Convert.ToString(row[_mapping.PolicyNumber]);
                entry.CustomImportPolicyLine = Convert.ToString(row[_mapping.PolicyLine]);
                entry.CommissionType = "UNK";
                entry.CustomImportExpirationDate = row.Table.Columns[_mapping.ExpirationDate].DataType == typeof(DateTime) ? row.Field<DateTime>(_mapping.ExpirationDate) : DateTime.Parse(row.Field<string>(_mapping.ExpirationDate));
                entry.CustomImportEffectiveDate = row.Table.Columns[_mapping.EffectiveDate].DataType == typeof(DateTime) ? row.Field<DateTime>(_mapping.EffectiveDate) : DateTime.Parse(row.Field<string>(_mapping.EffectiveDate));
                trans.AddCommissionEntry(entry);
                trans.MachineAddress = machineAddress;

                entry.MatchCommissionEntry();
            }
            // This is reached only after every row has been converted, so a partial sheet is never
            // saved.
            ProxyManager.ThinDataServiceProxy.SaveCommissionTransaction(trans, SystemShared.SystemGlobals.User.UID);
            }
            catch
            {
                UpdateManager.CloseWaitForm();
                throw;
            }
            UpdateManager.CloseWaitForm();
        }
    }
}
