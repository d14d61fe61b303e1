/*
 * Provides a SQL query window: the user types into a syntax-colouring rich text box, runs either
 * the selection or the whole text through the reporting service proxy, and sees each returned
 * table as a grid on the Results page, with service messages on the Messages page. Key events on
 * the editor drive a small autocomplete. A space or dot KeyPress creates an empty hidden ListBox
 * inside the editor, KeyUp fills it with table or column names that match the word at the caret,
 * and KeyDown handles navigation, Tab insertion and closing. The fields _intelesenseBox and
 * currentTableName carry that state between the handlers: a null box means no dropdown is open,
 * and an empty table name means tables rather than columns are offered. Table names are read once
 * in the constructor, while column names are queried again on key releases while a column list is
 * open.
 */
using Reports.Shared.Classes;
using Reports.Shared.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using SystemShared;
using Proxies;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using DevExpress.XtraWaitForm;

namespace Reports.Shared.Forms
{
    public partial class SQLEditor : Form
    {
        /// <summary>
        /// Words that stop Run from executing the script at all; the check in Run shows how they
        /// are matched.
        /// </summary>
        private List<string> _illegalWords = new List<string> { "DROP", "DELETE", "ALTER" };
        /// <summary>
        /// Words that make Run ask for confirmation before executing; with the list empty as
        /// declared, Any returns false and that prompt is not reached.
        /// </summary>
        private List<string> _warningWords = new List<string> { };
        /// <summary>
        /// Upper-case words that, when they are the word just before the caret, make
        /// DisplayTableDropdown open the table list.
        /// </summary>
        private List<string> _intelesenseWords = new List<string> { "FROM", "JOIN" };
        /// <summary>
        /// Base table names loaded once in the constructor, in alphabetical order; used for table
        /// suggestions and for recognising table names and aliases in the text.
        /// </summary>
        private List<string> _tableList = new List<string>();
        /// <summary>
        /// Rebuilt on every dot keypress from the editor text; pairs each recognised table name
        /// with the token right after it.
        /// </summary>
        private List<TableNameAlias> _tableAliases = new List<TableNameAlias>();
        /// <summary>
        /// The open autocomplete list, hosted as a child control of the editor; null when no
        /// dropdown is active, and KeyDown tests it before intercepting Escape, arrows and Tab.
        /// </summary>
        private ListBox _intelesenseBox;
        /// <summary>
        /// Table whose columns are offered; an empty string means the list shows table names
        /// instead. Only DisplayTableColumnDropdown sets it to a table, and the other dropdown
        /// methods reset it.
        /// </summary>
        private string currentTableName = "";

        public SQLEditor()
        {
            InitializeComponent();
            // Export starts disabled and is enabled by ExecuteSQL only after a result with exactly
            // one table.
            btnExport.Enabled = false;
            btnBackupTable.Enabled = false;
            btnRedo.Enabled = false;
            btnUndo.Enabled = false;
            // Setting chkUseSyntax to true raises CheckedChanged, because the handler is wired in
            // InitializeComponent, so EnableColoredSyntax follows the checkbox from the start.
            chkIntel.Checked = true;
            chkUseSyntax.Checked = true;

            // Loads the names of base tables only, so views are excluded. A null or table-less
            // result leaves the list empty, and autocomplete then finds no tables.
            DataSet ds = ProxyManager.ReportingServiceProxy.ExecuteSQL("select TABLE_NAME from information_schema.TABLES where TABLE_TYPE = 'BASE TABLE' order by TABLE_NAME");
            if (ds != null && ds.Tables.Count > 0)
                foreach (DataRow row in ds.Tables[0].Rows)
                    _tableList.Add(row[0].ToString());

            // Add mousewheel event hook
            richTextboxSyntax1.MouseWheel += new MouseEventHandler(richTextboxSyntax1_MouseWheel);

            // Assigns the button references for UNDO and REDO
            richTextboxSyntax1.btnUndo = btnUndo;
            richTextboxSyntax1.btnRedo = btnRedo;
        }

        /// <summary>
        /// The dropdown is positioned once from a character's pixel position, so it is closed when
        /// the wheel scrolls the text under it.
        /// </summary>
        private void richTextboxSyntax1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (_intelesenseBox != null)
            {
                HideIntelesenseDropdown();
            }
        }

        /// <summary>
        /// Prefixes "--" to the selection. A multi-line selection is split on '\n', empty pieces
        /// are dropped, and each remaining piece gets "--" and a trailing newline, so "a\n\nb"
        /// becomes "--a\n--b\n": blank lines are removed and a newline is added at the end. With no
        /// selection nothing happens.
        /// </summary>
        private void btnCommentOut_Click_1(object sender, EventArgs e)
        {
            int selectionStart = richTextboxSyntax1.SelectionStart;
            string commentText = "";

            if (richTextboxSyntax1.SelectedText != "")
            {
                if (richTextboxSyntax1.SelectedText.Contains("\n"))
                {
                    var txt = richTextboxSyntax1.SelectedText.Split('\n');
                    foreach (string t in txt)
                    {
                        if (t != "")
                        {
                            commentText += "--" + t + "\n";
                        }
                    }
                }
                else
                    commentText = "--" + richTextboxSyntax1.SelectedText;

                // The selection is replaced only inside this branch, so with Syntax Highlighting
                // unchecked the button leaves the text unchanged.
                if (chkUseSyntax.Checked)
                {
                    richTextboxSyntax1.SelectedText = commentText;
                    // The inserted text is coloured green, then the caret goes back to where the
                    // selection began and the selection colour is set back to black.
                    richTextboxSyntax1.SelectionColor = Color.Green;
                    richTextboxSyntax1.Select(richTextboxSyntax1.TextLength, 0);
                    richTextboxSyntax1.SelectionStart = selectionStart;
                    richTextboxSyntax1.SelectionColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Removes every "--" inside the selection wherever it occurs, not only at line starts; a
        /// selection without "--" is left alone.
        /// </summary>
        private void btnCommentIn_Click_1(object sender, EventArgs e)
        {
            // comment in
            if (richTextboxSyntax1.SelectedText.Contains("--"))
            {
                richTextboxSyntax1.SelectedText = richTextboxSyntax1.SelectedText.Replace("--", "");
            }
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            richTextboxSyntax1.Undo();
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            richTextboxSyntax1.Redo();
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            //execute code
            WaitFormManager.ShowWaitForm("Executing", ShowFormOnTopMode.AboveParent);
            // Run is called directly between ShowWaitForm and CloseWaitForm, so the wait form
            // stays up for the whole call.
            Run();
            CustomControls.WaitFormManager.CloseWaitForm();
        }

        /// <summary>
        /// Shared by the Execute button and F5. It closes any dropdown, takes the selection if
        /// there is one and the whole text otherwise, screens the SQL against the word lists,
        /// executes it, and always returns focus to the editor.
        /// </summary>
        public void Run()
        {
            // This only hides the list and drops the reference; the ListBox stays among the
            // editor's child controls until a dropdown method clears them.
            if (_intelesenseBox != null)
            {
                _intelesenseBox.Visible = false;
                _intelesenseBox = null;
            }

            string sql = "";
            if (richTextboxSyntax1.SelectedText != "")
            {
                // only run what was selected
                sql = richTextboxSyntax1.SelectedText;
            }
            else
            {
                // run whole sql window
                sql = richTextboxSyntax1.Text;
            }

            // A blocked word counts only when it is followed by whitespace. The check is on the
            // upper-cased text, so "drop table" matches "DROP ".
            if (_illegalWords.Any(w => Regex.IsMatch(sql.ToUpper(), Regex.Escape(w) + @"\s")))
            {
                // A blocked script is not sent; only this message is shown.
                MessageBox.Show("The script you are about to run has one or more commands that are not allowed,", "Warning", MessageBoxButtons.OK);
            }
            else if (_warningWords.Any(w => sql.ToUpper().Contains(w)))
            {
                // The script runs only if the user answers Yes.
                if (MessageBox.Show("The script you are about to run has one or more commands that will not be able to be undon if executed. Are you sure you want to execute this script?", "Warning", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    ExecuteSQL(sql);
                }
            }
            else
            {
                ExecuteSQL(sql);
            }
            richTextboxSyntax1.Focus();
        }

        /// <summary>
        /// Both pages are reset first, so old output is never mixed with new results; an empty sql
        /// does nothing beyond that reset. The proxy fills errorMessage by ref, and it is shown on
        /// the Messages page whether or not tables came back.
        /// </summary>
        private void ExecuteSQL(string sql)
        {
            string errorMessage = "";
            txtOutput.Text = "";
            flowLayoutPanel1.Controls.Clear();
            try
            {
                btnExport.Enabled = false;
                if (sql != "")
                {
                    DataSet ds = ProxyManager.ReportingServiceProxy.ExecuteSQLWithMessage(sql, ref errorMessage);

                    if (ds != null && ds.Tables.Count > 0)
                    {
                        // Export is enabled only when exactly one table comes back; with two or
                        // more it stays disabled, and with none this block is skipped and the
                        // earlier disable holds.
                        btnExport.Enabled = ds.Tables.Count == 1;

                        foreach (var tbl in ds.Tables)
                        {
                            // One grid is added per DataTable, stacked top-down in the panel and
                            // sized 30 px narrower and 60 px shorter than the Results page, which
                            // gives 1040 × 347 for the designer's 1070 × 407 page.
                            flowLayoutPanel1.Controls.Add(new ReportGridControl(false) { DataSource = tbl, AutoScroll = true, Width = tabNavigationPage1.Width - 30, Height = tabNavigationPage1.Height - 60 });
                        }
                        // The Results page is brought forward only when tables came back;
                        // otherwise the selected page is left as it was.
                        tabPane1.SelectedPageIndex = 0;
                    }
                    txtOutput.Text = errorMessage;
                }
            }
            catch (Exception ex)
            {
                // On an exception the error is logged, whatever message text the proxy had set is
                // shown, and the Messages page is brought forward.
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), ex, false);
                txtOutput.Text = errorMessage;
                tabPane1.SelectedPageIndex = 1;
            }
        }

        private void btnBackupTable_Click(object sender, EventArgs e)
        {
            // Backs up the zipcodes table to c:\temp\ whatever the editor holds; the button starts
            // hidden and disabled.
            ProxyManager.ReportingServiceProxy.BackupTable("zipcodes", @"c:\temp\");
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The cast relies on the panel holding only ReportGridControl children, which holds
            // because ExecuteSQL clears the panel before adding grids.
            foreach (Control c in flowLayoutPanel1.Controls)
            {
                ((ReportGridControl)c).Export(CustomControls.Constants.ExportOption.None);
            }
        }

        /// <summary>
        /// get word at cursor position
        /// </summary>
        /// <param name="currentPosition">sets to the begin position of the word</param>
        private string GetLastWordTyped(int wordEndPosition, ref int currentPosition)
        {
            // currentPosition is set to the beginning of the last word
            currentPosition = wordEndPosition;
            // Scans back from the end position to the previous space or the start of the text.
            // Only the space character counts as a boundary, so a newline or tab stays part of the
            // word. For "SELECT * FROM Ord" with end 17 the scan stops at 14 and returns "Ord"; an
            // end at position 0 returns "".
            while (currentPosition > 0 && richTextboxSyntax1.Text[currentPosition - 1] != ' ')
                currentPosition--;
            return richTextboxSyntax1.Text.Substring(currentPosition, wordEndPosition - currentPosition);
        }

        /// <summary>
        /// Display table dopdown when the dot is pressed
        /// </summary>
        private void DisplayTableColumnDropdown()
        {
            // Runs on the '.' KeyPress, before the dot is inserted, so the word read below is the
            // one in front of the dot.
            richTextboxSyntax1.Controls.ClearAndDispose();
            currentTableName = "";

            if (!chkIntel.Checked)
                return;

            _tableAliases.Clear();
            // Lazily matches each run of characters up to the next space without crossing a
            // newline. Each trimmed run that equals a known table name, ignoring case, is treated
            // as a table reference.
            foreach (Match match in Regex.Matches(richTextboxSyntax1.Text, "((.*?) )", RegexOptions.IgnoreCase))
            {
                if (_tableList.Any(s => s.ToUpper() == match.Value.Trim().ToUpper()))
                {
                    // confirmed table
                    var alias = "";
                    // The alias is made of the characters after that space, up to the next space
                    // or newline; "FROM Orders o\n" gives table "Orders" and alias "o". When
                    // nothing follows, the alias is empty and no pair is added.
                    for (var i = match.Index + match.Value.Length; i < richTextboxSyntax1.Text.Length; i++)
                    {
                        var c = richTextboxSyntax1.Text[i];
                        if (c == ' ' || c == '\n')
                            break;
                        alias += c;
                    }

                    if (alias != "")
                        _tableAliases.Add(new TableNameAlias() { Table = match.Value.Trim(), Alias = alias.Trim() });
                }
            }
            int position = 0;
            // The alias lookup is exact and case-sensitive. Otherwise the word is treated as a
            // table-name prefix with square brackets removed, and the first alphabetical table
            // starting with it is chosen; "[Ord" picks the first name beginning with "Ord".
            string word = GetLastWordTyped(richTextboxSyntax1.SelectionStart, ref position);

            // first, check to see if this is an alias 
            if (_tableAliases.Any(t => t.Alias == word))
            {
                currentTableName = _tableAliases.FirstOrDefault(x => x.Alias == word).Table;
            }
            else // it must be full table name so look for it
            {
                // regex for beginning of any word
                var myRegex = new Regex("^" + Regex.Escape(word.Trim().Replace("[", "").Replace("]", "")), RegexOptions.IgnoreCase);
                currentTableName = _tableList.Where(w => myRegex.IsMatch(w)).FirstOrDefault();
            }

            // The box is created empty, so the Items check leaves it hidden. KeyUp, after the dot
            // is in the text, fills it with columns and shows it.
            if (currentTableName != "")
            {
                _intelesenseBox = new ListBox { Visible = false };
                // Placed 10 px right of and 15 px below the character just before the caret, or
                // the first character when the caret is at 0.
                Point p = richTextboxSyntax1.GetPositionFromCharIndex((richTextboxSyntax1.SelectionStart > 0 ? richTextboxSyntax1.SelectionStart - 1 : 0));
                p.X += 10;
                p.Y += 15;
                _intelesenseBox.Location = p;
                richTextboxSyntax1.Controls.Add(_intelesenseBox);
                if (_intelesenseBox.Items.Count > 0)
                    _intelesenseBox.Visible = true;
            }
        }

        /// <summary>
        /// Hide the table and column dropdown
        /// </summary>
        private void HideIntelesenseDropdown()
        {
            // Closes the list completely: it drops the reference, resets column mode and clears
            // the editor's child controls, where the ListBox lives.
            if (_intelesenseBox != null)
            {
                _intelesenseBox.Visible = false;
                _intelesenseBox = null;
            }
            currentTableName = "";

            richTextboxSyntax1.Controls.ClearAndDispose();
        }

        /// <summary>
        /// Runs on a space KeyPress, before the space is inserted, and on Ctrl+Space. When the word
        /// before the caret is FROM or JOIN in any case, an empty hidden box is added. The next
        /// KeyUp reads an empty word, and its "^" pattern matches every table, so the full table
        /// list appears and then narrows as letters are typed.
        /// </summary>
        private void DisplayTableDropdown()
        {
            // Resetting the table name makes KeyUp fill this list with table names rather than
            // columns.
            currentTableName = "";
            _intelesenseBox = null;
            richTextboxSyntax1.Controls.ClearAndDispose();

            if (!chkIntel.Checked)
                return;

            int position = 0;
            string word = GetLastWordTyped(richTextboxSyntax1.SelectionStart, ref position);
            if (_intelesenseWords.Contains(word.ToUpper()))
            {
                _intelesenseBox = new ListBox { Visible = false };
                Point p = richTextboxSyntax1.GetPositionFromCharIndex((richTextboxSyntax1.SelectionStart > 0 ? richTextboxSyntax1.SelectionStart - 1 : 0));
                p.X += 10;
                p.Y += 15;
                _intelesenseBox.Location = p;
                richTextboxSyntax1.Controls.Add(_intelesenseBox);
                if (_intelesenseBox.Items.Count > 0)
                    _intelesenseBox.Visible = true;
            }
        }


        private void richTextboxSyntax1_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+Z has to be tested before Ctrl+Z, because the plain Ctrl+Z test is also
            // true while Shift is held.
            if (e.KeyCode == Keys.Z && e.Control && e.Shift)
            {
                HideIntelesenseDropdown();
                richTextboxSyntax1.Redo();
            }
            else if (e.KeyCode == Keys.Z && e.Control)
            {
                HideIntelesenseDropdown();
                richTextboxSyntax1.Undo();
            }
            else if (e.KeyCode == Keys.Space && e.Control)
            {
                DisplayTableDropdown();
                e.Handled = true;
                // SuppressKeyPress keeps the space out of the text and stops KeyPress, which would
                // otherwise call DisplayTableDropdown a second time.
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.F5)
            {
                HideIntelesenseDropdown();
                // F5 takes the same path as Execute, but without the wait form.
                Run();
            }
            else if (_intelesenseBox != null && e.KeyCode == Keys.Escape)
            {
                HideIntelesenseDropdown();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else if (_intelesenseBox != null && e.KeyCode == Keys.Down)
            {
                // Helps suppress the cursor from moving in the textbox field
                // Navigate downwards in the autocomplete 
                if (_intelesenseBox.Items.Count > 0)
                {
                    // The first arrow press selects item 0; after that the index moves by one and
                    // stops at the ends rather than wrapping.
                    if (_intelesenseBox.SelectedIndex < 0)
                        _intelesenseBox.SelectedIndex = 0;
                    else
                        if (_intelesenseBox.SelectedIndex != _intelesenseBox.Items.Count - 1)
                            _intelesenseBox.SelectedIndex++;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else if (_intelesenseBox != null && e.KeyCode == Keys.Up)
            {
                // Helps suppress the cursor from moving in the textbox field
                // Navigate upwards in the autocomplete
                if (_intelesenseBox.Items.Count > 0)
                {
                    if (_intelesenseBox.SelectedIndex < 0)
                        _intelesenseBox.SelectedIndex = 0;
                    else
                        if (_intelesenseBox.SelectedIndex != 0)
                        _intelesenseBox.SelectedIndex--;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else if (_intelesenseBox != null && e.KeyCode == Keys.Tab)
            {
                // Tab accepts the highlighted item, or item 0 if none is highlighted. With an
                // empty list nothing is inserted, but the list still closes and the Tab is
                // swallowed.
                var startPosition = richTextboxSyntax1.SelectionStart;
                var selectionBack = 0;
                // Focus moves to the empty label while Text is rewritten and comes back to the
                // editor at the end.
                lblUsedForFocus.Focus();

                if(_intelesenseBox.SelectedIndex == -1 && _intelesenseBox.Items.Count > 0)
                {
                    _intelesenseBox.SelectedIndex = 0; 
                }

                if (_intelesenseBox.SelectedIndex >= 0)
                {
                    var wordEndPosition = startPosition;
                    string word = GetLastWordTyped(wordEndPosition, ref startPosition);
                    // The partial word from its start to the caret is cut out. If it held a dot,
                    // the part before the first dot plus the dot is put back in front of the
                    // chosen name: "o.Cu" with item "CustomerId" becomes "o.CustomerId", and the
                    // caret lands 12 characters after the word start (10 for the item plus 2 for
                    // "o.").
                    richTextboxSyntax1.Text = richTextboxSyntax1.Text.Remove(startPosition, wordEndPosition - startPosition);
                    if (word.Contains("."))
                    {
                        word = word.Split('.')[0] + ".";
                        richTextboxSyntax1.Text = richTextboxSyntax1.Text.Insert(startPosition, word + _intelesenseBox.SelectedItem.ToString());
                        selectionBack = word.Count();
                    }
                    else
                        richTextboxSyntax1.Text = richTextboxSyntax1.Text.Insert(startPosition, _intelesenseBox.SelectedItem.ToString());
                    richTextboxSyntax1.SelectionStart = startPosition + _intelesenseBox.SelectedItem.ToString().Count() + selectionBack;
                }
                HideIntelesenseDropdown();
                e.Handled = true;
                e.SuppressKeyPress = true;
                richTextboxSyntax1.Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // hide dropdown on enter
                HideIntelesenseDropdown();
            }
        }

        /// <summary>
        /// KeyPress fires before the character is inserted, so both dropdown methods read the word
        /// in front of the space or dot.
        /// </summary>
        private void richTextboxSyntax1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // display table dropdown
            if (e.KeyChar == ' ')
            {
                DisplayTableDropdown();
            }
            else if (e.KeyChar == '.')
            {
                DisplayTableColumnDropdown();
            }
        }

        private void richTextboxSyntax1_KeyUp(object sender, KeyEventArgs e)
        {
            if (_intelesenseBox != null)
            {
                // Up and Down are skipped so that rebuilding the list does not lose the selection
                // made by arrow navigation.
                if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
                {
                    int position = 0;
                    string word = GetLastWordTyped(richTextboxSyntax1.SelectionStart, ref position);
                    // Items are rebuilt on every other key release from the word at the caret,
                    // matched as a case-insensitive prefix.
                    _intelesenseBox.Items.Clear();

                    // In table mode, no match hides the dropdown completely and drops the
                    // reference, so typing goes on without a list until the next trigger.
                    if (currentTableName == "")
                    {
                        var myRegex = new Regex("^" + Regex.Escape(word.Trim()), RegexOptions.IgnoreCase);
                        _intelesenseBox.Items.AddRange(_tableList.Where(w => myRegex.IsMatch(w)).ToArray());
                        if (_intelesenseBox.Items.Count > 0)
                        {
                            _intelesenseBox.Visible = true;
                        }
                        else
                        {
                            HideIntelesenseDropdown();
                        }
                    }
                    else // table name is now set.  Display column names
                    {
                        if (word.Contains("."))
                        {
                            // In column mode the text after the first dot is the prefix; right
                            // after the dot it is empty, so every column is listed.
                            word = word.Split('.')[1];
                            var myRegex = new Regex("^" + Regex.Escape(word.Trim()), RegexOptions.IgnoreCase);
                            List<string> colNames = new List<string>();

                            // Queries sys.columns for the table's column names on each such key
                            // release; single quotes in the name are doubled inside the quoted
                            // literal.
                            var sql = "SELECT name FROM sys.columns WHERE object_id = OBJECT_ID('" + (currentTableName ?? "").Replace("'", "''") + "') ";
                            DataSet ds = ProxyManager.ReportingServiceProxy.ExecuteSQL(sql);
                            if (ds != null && ds.Tables.Count > 0)
                            {
                                foreach (DataRow row in ds.Tables[0].Rows)
                                    colNames.Add(row[0].ToString());
                                _intelesenseBox.Items.AddRange(colNames.Where(w => myRegex.IsMatch(w)).ToArray());
                                if (_intelesenseBox.Items.Count > 0)
                                {
                                    _intelesenseBox.Visible = true;
                                }
                                else
                                {
                                    HideIntelesenseDropdown();
                                }
                            }
                        }
                        else
                        {
                            // no dot typed in so remove dropdown (probably pressed delete when dot is last character)
                            _intelesenseBox.Visible = false;
                        }
                    }
                }
            }
        }

        private void chkUseSyntax_CheckedChanged(object sender, EventArgs e)
        {
            // The colouring follows the checkbox; the Comment Out button also reads the same
            // checkbox.
            richTextboxSyntax1.EnableColoredSyntax = chkUseSyntax.Checked;
        }

        private void btnBackupDB_Click(object sender, EventArgs e)
        {
            WaitFormManager.ShowWaitForm("Backing up DIFF", ShowFormOnTopMode.AboveParent);
            // The diff backup runs between the wait form calls, and the string it returns is
            // appended to the completion message.
            String message = ProxyManager.ReportingServiceProxy.PerformDiffBackup();
            CustomControls.WaitFormManager.CloseWaitForm();
            MessageBox.Show("Backup completed with " + message);
        }
    }
}
