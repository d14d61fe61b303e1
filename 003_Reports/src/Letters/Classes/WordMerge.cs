using System;
using Microsoft.Office.Interop.Word;
using System.Threading;
using SystemShared;

namespace Reports.Letters.Classes
{
    public class WordMerge
    {        
        private Microsoft.Office.Interop.Word.Application _wordDocument;        
        private string _excelPath;
        private string _wordPath;
        private bool _saveDocument;
        private Guid _letterUID;

        public delegate void RecordMergedDelegate(Guid entityUID, Guid letterUID, bool printed);
        public RecordMergedDelegate RecordMerged { get; set; }

        public delegate void LetterSavedDelegate(bool saveLetter);
        public LetterSavedDelegate LetterSaved { get; set; }

        public WordMerge(string wordPath, string excelPath, Guid letterUID)
        {
            _wordPath = wordPath;
            _excelPath = excelPath;
            _letterUID = letterUID;
            // Word is started through its application class (the interop's CoClass for Word's COM
            // class ID), so this constructor fails when Word is not registered.
            _wordDocument = new Microsoft.Office.Interop.Word.Application();
        }

        /// <summary>
        /// Opens the letter in Word with the exported records as its mail-merge data source; a save
        /// in Word raises LetterSaved.
        /// </summary>
        public void OpenWordDocument()
        {
            _wordDocument.DocumentBeforeSave += DocumentBeforeSave;

            Document document = _wordDocument.Documents.Open(_wordPath);
            document.MailMerge.OpenDataSource(_excelPath);
            _wordDocument.Visible = true;
        }

        private void DocumentBeforeSave(Document doc, ref bool saveAsUI, ref bool cancel)
        {
            // Any save attempt in Word is flagged, even one the user then cancels.
            _saveDocument = true;

            //Create a new event that checks to see if the letter needs saving
            Thread thread = new Thread(new ThreadStart(CallLetterSavedEvent));

            // The callback runs on a background thread after a delay so Word can finish writing
            // the file before it is read back.
            thread.Start();
        }

        private void CallLetterSavedEvent()
        {
            try
            {
                // Two seconds is the fixed wait for Word to finish the save; a slower save may
                // still be read mid-write.
                Thread.Sleep(2000);

                if (this.LetterSaved != null)
                {
                    LetterSaved(this._saveDocument);
                }
            }
            catch (Exception e)
            {
                // Failures on this thread are logged because an unhandled exception here would end
                // the process.
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), e);
            }
        }
    }
}
