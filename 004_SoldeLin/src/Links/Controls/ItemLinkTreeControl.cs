/*
 * Shows, for each link section, every item the data service offers for the note's entity, checked
 * where the note thread already links it. PopulateItems snapshots the thread's four link
 * collections and fills the tree. After that, each check or uncheck edits those collections at
 * once through AfterCheck and Toggle. Rollback refills the collections from the snapshot, so it
 * returns them to their state at the last PopulateItems call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;
using SoldeLin.Notes.Controls;

namespace SoldeLin.Links.Controls
{
    /// <summary>
    /// The entity's policies, files, ACORD forms and contacts as a tree of check boxes; the checked
    /// ones are linked to the note thread. Rollback puts the thread's links back as they were when
    /// the tree was filled.
    /// </summary>
    public class ItemLinkTreeControl : BaseContainerControl
    {
        /// <summary>
        /// Sets the order of the top-level nodes; each section node is keyed by its enum name so
        /// SetStartingSection can find it.
        /// </summary>
        private static readonly NoteSection[] LinkSections = { NoteSection.Policy, NoteSection.File, NoteSection.Acord, NoteSection.Contact };

        private readonly TreeView _treeView;
        private NoteHeader _noteHeader;
        /// <summary>
        /// Copies taken by PopulateItems; Rollback refills the live collections from these.
        /// </summary>
        private List<Policy> _policies;
        private List<FileHeader> _fileHeaders;
        private List<AcordForm> _acordForms;
        private List<Contact> _contacts;
        /// <summary>
        /// True while the tree is being filled, so setting Checked from existing links does not
        /// trigger AfterCheck's add or remove.
        /// </summary>
        private bool _populating;

        public ItemLinkTreeControl()
        {
            _treeView = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true };
            _treeView.AfterCheck += AfterCheck;
            Controls.Add(_treeView);
        }

        public void PopulateItems(NoteHeader noteHeader)
        {
            _noteHeader = noteHeader;
            _policies = noteHeader.Policies.ToList();
            _fileHeaders = noteHeader.FileHeaders.ToList();
            _acordForms = noteHeader.AcordForms.ToList();
            _contacts = noteHeader.Contacts.ToList();

            _populating = true;
            _treeView.Nodes.Clear();
            foreach (NoteSection section in LinkSections)
            {
                TreeNode sectionNode = _treeView.Nodes.Add(section.ToString(), SectionCaption(section));
                sectionNode.Tag = section;
                foreach (Item item in ProxyManager.ThinDataServiceProxy.GetNoteLinkItems(noteHeader.EntityUID, section.ToString()))
                {
                    // The item's value must be a GUID string; Guid.Parse throws a FormatException
                    // otherwise.
                    Guid uid = Guid.Parse(item.Value.ToString());
                    TreeNode node = sectionNode.Nodes.Add(item.Description);
                    node.Tag = uid;
                    node.Checked = IsLinked(section, uid);
                }
            }
            _treeView.ExpandAll();
            _populating = false;
        }

        public void SetStartingSection(NoteSection section)
        {
            // Looks the node up by the key given in PopulateItems; the result is null for an
            // unknown section or before the tree is filled.
            TreeNode node = _treeView.Nodes[section.ToString()];
            if (node != null)
            {
                _treeView.SelectedNode = node;
                node.EnsureVisible();
            }
        }

        public void Rollback()
        {
            // There is nothing to restore before the first PopulateItems.
            if (_noteHeader == null)
                return;

            Reset(_noteHeader.Policies, _policies);
            Reset(_noteHeader.FileHeaders, _fileHeaders);
            Reset(_noteHeader.AcordForms, _acordForms);
            Reset(_noteHeader.Contacts, _contacts);
        }

        private static void Reset<T>(TrackableCollection<T> collection, List<T> original)
        {
            // Clearing and then re-adding drops links added since the snapshot and brings back
            // removed ones, in the snapshot's order.
            collection.Clear();
            foreach (T item in original)
            {
                collection.Add(item);
            }
        }

        private static string SectionCaption(NoteSection section)
        {
            switch (section)
            {
                case NoteSection.Policy: return "Policies";
                case NoteSection.File: return "Files";
                case NoteSection.Acord: return "ACORD Forms";
                // Contact is handled by the default case.
                default: return "Contacts";
            }
        }

        private bool IsLinked(NoteSection section, Guid uid)
        {
            switch (section)
            {
                case NoteSection.Policy: return _noteHeader.Policies.Any(p => p.UID == uid);
                case NoteSection.File: return _noteHeader.FileHeaders.Any(f => f.UID == uid);
                case NoteSection.Acord: return _noteHeader.AcordForms.Any(a => a.UID == uid);
                default: return _noteHeader.Contacts.Any(c => c.UID == uid);
            }
        }

        private void AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only leaf nodes act: section nodes carry a NoteSection tag rather than a Guid, and a
            // leaf must sit under a section node.
            if (_populating || !(e.Node.Tag is Guid) || !(e.Node.Parent?.Tag is NoteSection))
                return;

            Guid uid = (Guid)e.Node.Tag;
            NoteSection section = (NoteSection)e.Node.Parent.Tag;
            bool link = e.Node.Checked;
            switch (section)
            {
                case NoteSection.Policy:
                    Toggle(_noteHeader.Policies, p => p.UID == uid, link, () => new Policy { UID = uid, PolicyNumber = e.Node.Text });
                    break;
                case NoteSection.File:
                    Toggle(_noteHeader.FileHeaders, f => f.UID == uid, link, () => new FileHeader { UID = uid, Description = e.Node.Text });
                    break;
                case NoteSection.Acord:
                    Toggle(_noteHeader.AcordForms, a => a.UID == uid, link, () => new AcordForm { UID = uid });
                    break;
                case NoteSection.Contact:
                    Toggle(_noteHeader.Contacts, c => c.UID == uid, link, () => new Contact { UID = uid });
                    break;
            }
        }

        /// <summary>
        /// Adds only when the node is checked and no item with that UID exists, and removes only
        /// when it is unchecked and one does, so checking an already linked item adds no duplicate.
        /// New links are stubs that hold the UID and, for policies and files, the node text.
        /// </summary>
        private static void Toggle<T>(TrackableCollection<T> collection, Func<T, bool> match, bool link, Func<T> create)
        {
            T existing = collection.FirstOrDefault(match);
            if (link && existing == null)
            {
                collection.Add(create());
            }
            else if (!link && existing != null)
            {
                collection.Remove(existing);
            }
        }
    }
}
