/*
 * Drives the file center against the seeded customer Robert Miller. It covers the folder tree in
 * edit mode (add, delete, cancel, merge, user rights) and attachments and PDF documents created,
 * viewed, edited, e-mailed and transferred through FileFormManager. It also covers image batches,
 * thumbnail operations and the file type helpers. Test pages are small PNGs written to the temp
 * folder by Page, and results are checked by reloading headers through the thick and thin data
 * service proxies and counting pages with the imaging library. Every test except the pure file
 * type test calls TestSession.Start first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;
using SoldeLin.Core.Shared;
using SoldeLin.FileCenter.Classes;
using SoldeLin.FileCenter.Controls;
using SoldeLin.FileCenter.Forms;
using SystemShared;
using Vintasoft.Imaging;
using Xunit;
using FileFormManager = SoldeLin.FileCenter.Classes.FormManager;
using Methods = SoldeLin.FileCenter.Classes.Methods;

namespace SoldeLin.Tests
{
    /// <summary>
    /// The file center on the seeded customer Robert Miller and the customer folders
    /// (cabinet "Customer Files" with Correspondence, Policies and Declarations).
    /// </summary>
    [Collection("Program")]
    public class FileCenterTests
    {
        /// <summary>
        /// Seeded ids for Robert Miller, the customer cabinet and its Correspondence folder named
        /// in the summary above.
        /// </summary>
        private static readonly Guid Robert = new Guid("c1000000-0000-4000-8000-000000000001");
        private static readonly Guid CustomerCabinet = new Guid("f0100000-0000-4000-8000-000000000001");
        private static readonly Guid Correspondence = new Guid("f0100000-0000-4000-8000-000000000002");

        /// <summary>
        /// Writes a 120x160 white PNG to a unique temp path and returns the path. Unless blank, the
        /// page gets a black 60x40 rectangle; blank pages are the ones RemoveBlanks is expected to
        /// drop. Because width and height differ, a quarter turn shows up as a width of 160.
        /// </summary>
        private static string Page(string name, bool blank = false)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_" + name);
            using (Bitmap bitmap = new Bitmap(120, 160))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                if (!blank)
                    g.FillRectangle(Brushes.Black, 10, 10, 60, 40);
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Loads the bytes into an imaging collection and counts its images. This gives the page
        /// count of a PDF or multi-page file, and 1 for a single PNG.
        /// </summary>
        private static int PageCount(byte[] document)
        {
            using (ImageCollection images = new ImageCollection())
            {
                images.Add(new MemoryStream(document));
                return images.Count;
            }
        }

        /// <summary>
        /// Docks the control in a new form, shows it and pumps pending messages so the control is
        /// created and laid out before use. The caller owns and disposes the returned form.
        /// </summary>
        private static Form Host(Control control)
        {
            Form form = new Form();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Folder tree for customer entity type "C" on Robert, hosted in a form before its folders
        /// are refreshed. The host is returned through the out parameter so the caller can dispose
        /// it.
        /// </summary>
        private static FileFolderControl Tree(out Form host)
        {
            FileFolderControl tree = new FileFolderControl { EntityType = "C", EntityUID = Robert };
            host = Host(tree);
            tree.RefreshFolders();
            return tree;
        }

        /// <summary>
        /// Looks up a menu item by name among the private edit context menu's top-level items and
        /// one level of their drop-downs. Single throws when the name is missing or found twice.
        /// </summary>
        private static ToolStripItem EditItem(FileFolderControl tree, string name)
        {
            ContextMenuStrip menu = Reach.Field<ContextMenuStrip>(tree, "editContextMenu");
            return menu.Items.Cast<ToolStripItem>().Concat(menu.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.Cast<ToolStripItem>()))
                .Single(i => i.Name == name);
        }

        /// <summary>
        /// Takes the last matching form in Application.OpenForms, relied on as the one just opened;
        /// Last throws when none is open.
        /// </summary>
        private static T LastOpen<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        private static FileHeader Header(BaseEditForm form)
        {
            // Casts the presenter's entity to FileHeader, which throws if the form edits something
            // else.
            return (FileHeader)form.Presenter.Entity;
        }

        /// <summary>
        /// Opens a new-document form for the given pages in Robert's Correspondence folder, sets
        /// its description and saves it. The UID is read from the header the form created, so
        /// callers can reload the stored file.
        /// </summary>
        private static Guid SavedDocument(string description, params string[] pages)
        {
            FileFormManager.NewDocument(Robert, Correspondence, pages, null);
            ImageEditForm form = LastOpen<ImageEditForm>();
            Header(form).Description = description;
            Guid uid = Header(form).UID;
            form.Presenter.Save();
            return uid;
        }

        private static DialogCloser AnswerYes()
        {
            // Handles windows whose type name contains "MessageBox" by clicking the button whose
            // caption reads "Yes" once the mnemonic ampersand is removed; First throws if no such
            // button exists.
            return new DialogCloser(f => f.GetType().Name.Contains("MessageBox"),
                f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", string.Empty) == "Yes").PerformClick());
        }

        [Fact]
        public void FileDesktopShowsTheEntityTypesFoldersAndTheFilesOfTheFocusedOne()
        {
            TestSession.Start();
            FileDesktopControl desktop = new FileDesktopControl();
            using (Host(desktop))
            {
                // Displaying Robert as type "C" should fill the tree with customer folders only,
                // none of type "R".
                desktop.Display(Robert, "C");
                FileFolderControl tree = Reach.Field<FileFolderControl>(desktop, "fileFolderControl");
                Assert.Contains(tree.DataSource, f => f.DisplayName == "Correspondence");
                Assert.DoesNotContain(tree.DataSource, f => f.EntityType == "R");

                // Focusing Correspondence both selects it and fills the file list, where the
                // seeded "Driver list" file is expected.
                tree.SetFocusedFolderByUID(Correspondence);

                Assert.Equal("Correspondence", tree.Selected().DisplayName);
                Assert.True(tree.ValidNode());
                Assert.Contains(Reach.Field<ListView>(desktop, "filesListView").Items.Cast<ListViewItem>(), i => i.Text == "Driver list");
            }
        }

        [Fact]
        public void ModifiedFoldersAreSavedDeletedOnesRemovedAndCancelKeepsNothing()
        {
            TestSession.Start();
            FileFolderControl tree = Tree(out Form host);
            using (host)
            {
                // Each round of changes starts with EditMode and ends with Save or Cancel; only
                // saved rounds are expected to reach the service.
                tree.EditMode();
                tree.SetFocusedFolderByUID(CustomerCabinet);
                tree.NewFolder();
                FileFolder added = tree.Selected();
                // Appending the folder's own UID keeps the name unique across runs.
                added.DisplayName = "Claims " + added.UID;
                tree.Save();

                FileFolder saved = ProxyManager.ThinDataServiceProxy.GetFileFolders("C").Single(f => f.UID == added.UID);
                Assert.Equal(CustomerCabinet, saved.ParentUID);
                // A saved folder holds one user entry per user in GetUsers(true); for example, 5
                // users give 5 entries.
                Assert.Equal(ProxyManager.ThinDataServiceProxy.GetUsers(true).Count, saved.UserFolders.Count);

                tree.EditMode();
                tree.SetFocusedFolderByUID(added.UID);
                EditItem(tree, "deleteToolStripMenuItem").PerformClick();
                tree.Save();
                Assert.DoesNotContain(ProxyManager.ThinDataServiceProxy.GetFileFolders("C"), f => f.UID == added.UID);

                // Cabinets of type "C" are counted before and after; Cancel must discard the new
                // cabinet so the count stays the same.
                int cabinets = ProxyManager.ThinDataServiceProxy.GetFileFolders("C").Count(f => f.FolderType == "C");
                tree.EditMode();
                tree.NewCabinet();
                tree.Cancel();
                Assert.Equal(cabinets, ProxyManager.ThinDataServiceProxy.GetFileFolders("C").Count(f => f.FolderType == "C"));
            }
        }

        [Fact]
        public void MergingMovesTheFilesOfSubFoldersIntoTheFolderAndAFolderIntoItsParent()
        {
            TestSession.Start();
            FileFolderControl tree = Tree(out Form host);
            using (host)
            {
                // Each NewFolder is made while the previous new folder is selected. This builds
                // the chain parent, child, grandchild that the assertions below depend on.
                tree.EditMode();
                tree.SetFocusedFolderByUID(CustomerCabinet);
                tree.NewFolder();
                FileFolder parent = tree.Selected();
                tree.NewFolder();
                FileFolder child = tree.Selected();
                tree.NewFolder();
                FileFolder grandChild = tree.Selected();
                tree.Save();
                // The saved document is moved by hand into the grandchild, so both merges have a
                // file to carry.
                Guid fileUID = SavedDocument("Merged page", Page("m.png"));
                FileHeader file = ProxyManager.ThickDataServiceProxy.GetFileHeader(fileUID, false);
                file.FileFolderUID = grandChild.UID;
                ProxyManager.ThickDataServiceProxy.SaveFileHeader(file, SystemGlobals.User.UID, false);

                tree.SetFocusedFolderByUID(child.UID);
                // Merging all sub-folders of the child is expected to pull the grandchild's file
                // up into the child; the confirmation box is answered Yes.
                using (AnswerYes())
                    EditItem(tree, "allSubFoldersToolStripMenuItem").PerformClick();
                Assert.Equal(child.UID, ProxyManager.ThickDataServiceProxy.GetFileHeader(fileUID, false).FileFolderUID);

                tree.SetFocusedFolderByUID(child.UID);
                // Merging the child into its parent moves the file up one more level and removes
                // both the child and the grandchild.
                using (AnswerYes())
                    EditItem(tree, "inToParentToolStripMenuItem").PerformClick();
                Assert.Equal(parent.UID, ProxyManager.ThickDataServiceProxy.GetFileHeader(fileUID, false).FileFolderUID);
                Assert.DoesNotContain(ProxyManager.ThinDataServiceProxy.GetFileFolders("C"), f => f.UID == child.UID || f.UID == grandChild.UID);
            }
        }

        [Fact]
        public void UserRightsOfAFolderKeepOnlyTheCheckedUsers()
        {
            TestSession.Start();
            FileFolderControl tree = Tree(out Form host);
            using (host)
            {
                tree.EditMode();
                tree.SetFocusedFolderByUID(CustomerCabinet);
                tree.NewFolder();
                FileFolder folder = tree.Selected();
                tree.Save();
                tree.EditMode();
                tree.SetFocusedFolderByUID(folder.UID);

                // Unchecking Tom Reyes and pressing OK in the rights form leaves every other user.
                // After Save, the folder is expected to have one entry fewer than GetUsers(true)
                // returns.
                using (new DialogCloser(f => f is FolderUserRightsForm, f =>
                {
                    CheckedListBox users = f.Controls.OfType<CheckedListBox>().Single();
                    users.SetItemChecked(Enumerable.Range(0, users.Items.Count).Single(i => users.Items[i].ToString() == "Tom Reyes"), false);
                    f.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }))
                    EditItem(tree, "setUserRightsToolStripMenuItem").PerformClick();
                tree.Save();

                FileFolder saved = ProxyManager.ThinDataServiceProxy.GetFileFolders("C").Single(f => f.UID == folder.UID);
                Guid tom = ProxyManager.ThinDataServiceProxy.GetUsers(true).Single(u => u.DisplayName == "Tom Reyes").UID;
                Assert.DoesNotContain(saved.UserFolders, u => u.UserUID == tom);
                Assert.Equal(ProxyManager.ThinDataServiceProxy.GetUsers(true).Count - 1, saved.UserFolders.Count);
            }
        }

        [Fact]
        public void NewAttachmentIsStoredWhileARefusedTypeOrSizeIsSaidSo()
        {
            TestSession.Start();
            // Three inputs: a tiny ".exe", a ".txt" of 1025 * 1024 = 1,049,600 bytes (one KiB over
            // a MiB), and a short text file that should be accepted.
            string program = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".exe");
            File.WriteAllText(program, "MZ");
            string large = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllBytes(large, new byte[1025 * 1024]);
            string text = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(text, "Renewal questions");

            string said = null;
            // The refusal of the program file is expected to show a message box; the handler
            // captures its caption and closes it.
            using (new DialogCloser(f => f.GetType().Name.Contains("MessageBox"), f => { said = f.Text; f.Close(); }))
            {
                Assert.False(FileFormManager.NewAttachment(Robert, Correspondence, program, null));
                Application.DoEvents();
            }
            Assert.False(string.IsNullOrEmpty(said));
            // The oversized file is also refused; with suppressError set, it is called without a
            // closer.
            Assert.False(FileFormManager.NewAttachment(Robert, Correspondence, large, null, suppressError: true));

            Assert.True(FileFormManager.NewAttachment(Robert, Correspondence, text, null));
            ImageEditForm form = LastOpen<ImageEditForm>();
            FileHeader header = Header(form);
            form.Presenter.Save();

            FileHeader saved = ProxyManager.ThickDataServiceProxy.GetFileHeader(header.UID, true);
            // An attachment keeps the raw file: its type is the upper-case extension, and its data
            // decode to the original UTF-8 text.
            Assert.Equal("TXT", saved.File.FileType);
            Assert.Equal("Renewal questions", System.Text.Encoding.UTF8.GetString(saved.File.FileData));
            Assert.Equal(Correspondence, saved.FileFolderUID);
        }

        [Fact]
        public void NewDocumentMergesTheImagesIntoOnePdf()
        {
            TestSession.Start();
            Guid uid = SavedDocument("Two pages", Page("a.png"), Page("b.png"));

            FileHeader saved = ProxyManager.ThickDataServiceProxy.GetFileHeader(uid, true);
            // The two PNG pages are stored as a document whose bytes begin with the PDF signature
            // "%PDF" and hold two pages.
            Assert.True(saved.IsDocument);
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(saved.File.FileData, 0, 4));
            Assert.Equal(2, PageCount(saved.File.FileData));
        }

        [Fact]
        public void StoredFileOpensForEditingOnlyWithTheViewRightAndKeepsItsChanges()
        {
            TestSession.Start();
            Guid uid = SavedDocument("Turned page", Page("t.png"));
            // Rights are changed on the logged-in user's profile. With AllowView cleared,
            // ViewDocument refuses; the right is restored before the next call so the view
            // succeeds.
            FileCenterRights rights = SystemGlobals.User.Profile.FileCenterRights;
            rights.AllowView = false;
            Assert.False(FileFormManager.ViewDocument(uid, false, null));
            rights.AllowView = true;

            Assert.True(FileFormManager.ViewDocument(uid, false, null));
            ImageEditForm form = LastOpen<ImageEditForm>();
            Header(form).Summary = "Signed by the insured";
            // Turning every page right changes the 120x160 page to 160 wide, which the stored file
            // must keep along with the new summary.
            form.ImageViewer.Thumbnails.SelectAll();
            form.ImageViewer.Thumbnails.RotateRight();
            form.Presenter.Save();

            FileHeader saved = ProxyManager.ThickDataServiceProxy.GetFileHeader(uid, true);
            Assert.Equal("Signed by the insured", saved.Summary);
            using (ImageCollection images = new ImageCollection())
            {
                images.Add(new MemoryStream(saved.File.FileData));
                Assert.Equal(160, images[0].Width);
            }
        }

        [Fact]
        public void SelectedPagesGoIntoANewEmailAndTheSummaryBecomesANote()
        {
            TestSession.Start();
            Guid uid = SavedDocument("Export me", Page("e1.png"), Page("e2.png"));
            FileFormManager.ViewDocument(uid, false, null);
            ImageEditForm form = LastOpen<ImageEditForm>();
            // Only index 1, the second page, is selected, so the export writes one single-page
            // file.
            form.ImageViewer.Thumbnails.SelectedIndices.Clear();
            form.ImageViewer.Thumbnails.SelectedIndices.Add(1);

            List<string> exported = form.ImageViewer.ExportSelected(true);
            Assert.Equal(1, PageCount(File.ReadAllBytes(exported.Single())));
            int emails = Application.OpenForms.OfType<SoldeLin.Notes.Forms.NoteEditForm>().Count();
            // EmailSelected is expected to open exactly one more note edit form for the e-mail.
            Reach.Call(form.Presenter, "EmailSelected");
            Assert.Equal(emails + 1, Application.OpenForms.OfType<SoldeLin.Notes.Forms.NoteEditForm>().Count());

            Header(form).Summary = "Call the insured about page two";
            // AddNote is expected to add a note on Robert, found afterwards by the document's
            // description.
            Reach.Call(form.Presenter, "AddNote", false, false);
            Assert.Contains(ProxyManager.ThinDataServiceProxy.GetNoteHeadersViews(Robert), n => n.Description == "Export me");
            form.Close();
        }

        [Fact]
        public void TransferredHeaderIsSavedFromTheModalWindow()
        {
            TestSession.Start();
            FileHeader header = ProxyManager.ThinDataServiceProxy.NewFileHeader(Robert);
            header.IsDocument = true;
            header.FileFolderUID = Correspondence;
            header.File.FileData = File.ReadAllBytes(Page("x.png"));

            // Transfer is expected to show the form modally. The closer matches only a modal
            // ImageEditForm, fills in the description and saves from inside, after which Transfer
            // returns true.
            using (new DialogCloser(f => f is ImageEditForm && ((ImageEditForm)f).Modal, f =>
            {
                Header((ImageEditForm)f).Description = "Transferred";
                ((ImageEditForm)f).Presenter.Save();
            }))
                Assert.True(FileFormManager.Transfer(header, null));

            FileHeader saved = ProxyManager.ThickDataServiceProxy.GetFileHeader(header.UID, true);
            Assert.Equal("Transferred", saved.Description);
            Assert.Equal(1, PageCount(saved.File.FileData));
        }

        [Fact]
        public void BatchesFromTheScannerFilesAndMemoryBecomeDocumentsAndEditedBatchesAreSavedBack()
        {
            TestSession.Start();
            // The relative "Scans" folder is emptied and filled with one marked and one blank
            // page. The immediate scan is expected to yield both pages, with the blank one kept.
            Directory.CreateDirectory("Scans");
            foreach (string old in Directory.GetFiles("Scans"))
                File.Delete(old);
            File.Copy(Page("s1.png"), Path.Combine("Scans", "001.png"));
            File.Copy(Page("s2.png", blank: true), Path.Combine("Scans", "002.png"));

            FileFormManager.NewBatch(Robert, Correspondence, null, immediateScan: true);
            ImageBatchForm scanned = LastOpen<ImageBatchForm>();
            Assert.Equal(2, PageCount(scanned.GetBatch()));
            scanned.Close();

            // A batch made from a memory stream holding one PNG has one page.
            FileFormManager.NewBatchFromMemoryStream(new MemoryStream(File.ReadAllBytes(Page("m.png"))));
            ImageBatchForm fromMemory = LastOpen<ImageBatchForm>();
            Assert.Equal(1, PageCount(fromMemory.GetBatch()));
            fromMemory.Close();

            Guid uid = SavedDocument("Batch", Page("p1.png"), Page("p2.png", blank: true));
            // Editing the saved two-page document, removing blanks and saving writes back a
            // one-page file.
            FileFormManager.EditBatch(uid, Robert, null);
            ImageBatchForm batch = LastOpen<ImageBatchForm>();
            Reach.Call(batch, "removeBlanksButton_Click", null, EventArgs.Empty);
            Reach.Call(batch, "saveButton_Click", null, EventArgs.Empty);

            Assert.Equal(1, PageCount(ProxyManager.ThickDataServiceProxy.GetFileHeader(uid, true).File.FileData));
        }

        [Fact]
        public void TheBatchToolBarDeleteRemovesTheSelectedPage()
        {
            TestSession.Start();
            FileFormManager.EditBatch(SavedDocument("Three pages", Page("a.png"), Page("b.png"), Page("c.png")), Robert, null);
            ImageBatchForm batch = LastOpen<ImageBatchForm>();
            ThumbnailControl thumbnails = Reach.Field<ThumbnailControl>(batch, "thumbnailControl");
            // Selects the middle of three pages; deleting it should leave two pages with the
            // selection on index 0.
            thumbnails.SelectedIndices.Add(1);
            Reach.Call(batch, "deleteButton_Click", null, EventArgs.Empty);
            Assert.Equal(2, thumbnails.Images.Count);
            Assert.Equal(new[] { 0 }, thumbnails.SelectedIndices.Cast<int>());
            batch.Close();
        }

        [Fact]
        public void ThumbnailsTurnResizeDropBlanksAndExportToEveryFormat()
        {
            TestSession.Start();
            ThumbnailControl thumbnails = new ThumbnailControl();
            using (Host(thumbnails))
            {
                string page = Page("page.png");
                // The same path is passed twice plus a blank page, yet only two images are
                // expected, so the repeated file is added once.
                thumbnails.AddFiles(new[] { page, Page("blank.png", blank: true), page });
                Assert.Equal(2, thumbnails.Images.Count);

                // The turn, the flip and the large size act on the selected pages. ResizeLarge
                // changes only the thumbnail size to 200x300, not the 160-wide turned image, and
                // RemoveBlanks drops the blank page.
                thumbnails.SelectAll();
                thumbnails.RotateRight();
                thumbnails.FlipHorizontally();
                thumbnails.ResizeLarge();
                thumbnails.RemoveBlanks();
                Assert.Equal(1, thumbnails.Images.Count);
                Assert.Equal(160, thumbnails.Images[0].Width);
                Assert.Equal(new Size(200, 300), thumbnails.ThumbnailSize);

                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                // Each of the six formats exports one file that holds the single remaining page.
                foreach (string type in new[] { "pdf", "tif", "bmp", "jpg", "gif", "png" })
                {
                    string written = thumbnails.Export(false, Path.Combine(folder, "out." + type)).Single();
                    Assert.Equal(1, PageCount(File.ReadAllBytes(written)));
                }
                // An unknown extension still exports, to a JPEG whose name ends in "_1".
                Assert.EndsWith("out_1.jpg", thumbnails.Export(false, Path.Combine(folder, "out.xyz")).Single());
            }
        }

        [Fact]
        public void ImagesAndPdfsAreDocumentsAndOtherFilesAttachments()
        {
            List<string> attachments = new List<string>();
            List<string> documents = new List<string>();

            // Matching ignores case ("TIFF"). Images and the PDF go to documents in input order,
            // while the Word file goes to attachments.
            Methods.SeperateFileTypes(new List<string> { "scan.TIFF", "letter.docx", "form.pdf", "photo.jpeg" }, ref attachments, ref documents);

            Assert.Equal(new[] { "scan.TIFF", "form.pdf", "photo.jpeg" }, documents);
            Assert.Equal(new[] { "letter.docx" }, attachments);
            // The file type is the extension upper-cased without its dot; a list mixing a PDF and
            // a DOCX is not an XDOC list.
            Assert.Equal("DOCX", Methods.GetFileTypeFromFilePath("letter.docx"));
            Assert.False(Methods.IsFileListAnXDOC(new List<string> { "form.pdf", "letter.docx" }));
        }

        [Fact]
        public void DocumentFromBytesKeepsThemWithoutTheDownsizerAndDeletesItsFileOnDispose()
        {
            TestSession.Start();
            byte[] pdf;
            using (ImageCollection images = new ImageCollection())
            using (MemoryStream stream = new MemoryStream())
            {
                images.Add(Page("d.png"));
                // Builds a one-page PDF in memory to feed the Document wrapper.
                new VintaSave().EncodeImagesToPdfDocument(images, stream, false);
                pdf = stream.ToArray();
            }

            // Document is expected to return exactly the bytes it was given, backed by a file at
            // FilePath that Dispose deletes.
            Document document = new Document(pdf);
            Assert.Equal(pdf, document.GetDocumentAsByteArray());
            string path = document.FilePath;
            document.Dispose();
            Assert.False(File.Exists(path));
        }
    }
}
