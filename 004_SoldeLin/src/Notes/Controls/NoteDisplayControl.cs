/*
 * Renders notes as one HTML page and hands it to an HtmlControl. The three-argument Display
 * fetches data from the service, either every header view of an entity or the notes of one thread.
 * It orders them by EntryStamp and passes the page to the string Display, which also keeps it in
 * HtmlText. Every title, author and body is HTML-encoded before it goes into the markup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Entities.Constants;
using IMSHtml.Controls;
using Proxies;

namespace SoldeLin.Notes.Controls
{
    /// <summary>
    /// The history of notes as HTML: the notes of one thread (NoteLevel.Default) or every thread of
    /// an entity (NoteLevel.Entity), newest first unless ReverseSort.
    /// </summary>
    public class NoteDisplayControl : BaseContainerControl
    {
        private readonly HtmlControl _htmlControl;

        public NoteDisplayControl()
        {
            _htmlControl = new HtmlControl { Dock = DockStyle.Fill };
            Controls.Add(_htmlControl);
        }

        /// <summary>
        /// Oldest first instead of newest first.
        /// </summary>
        public bool ReverseSort { get; set; }

        /// <summary>
        /// Shows each thread's description as its heading.
        /// </summary>
        public bool ShowLinks { get; set; }

        public string HtmlText { get; private set; }

        /// <summary>
        /// includeCurrent: with NoteLevel.Default, the thread's newest note (the one being written)
        /// is shown too.
        /// </summary>
        public void Display(NoteLevel level, Guid uid, bool includeCurrent)
        {
            var html = new StringBuilder("<html><body>");

            // At entity level, uid is the entity's UID, and each thread becomes one entry built
            // from the view's description, author and text.
            if (level == NoteLevel.Entity)
            {
                IEnumerable<NoteHeadersView> views = ProxyManager.ThinDataServiceProxy.GetNoteHeadersViews(uid);
                views = ReverseSort ? views.OrderBy(v => v.EntryStamp) : views.OrderByDescending(v => v.EntryStamp);
                foreach (NoteHeadersView view in views)
                {
                    AppendNote(html, view.Description, view.EntryStamp, view.EnteredBy, view.Text);
                }
            }
            else
            {
                // Otherwise uid is a thread's UID, and a thread the service does not return
                // renders as an empty page.
                NoteHeader header = ProxyManager.ThinDataServiceProxy.GetNoteHeader(uid);
                if (header != null)
                {
                    if (ShowLinks)
                    {
                        html.AppendFormat("<h3>{0}</h3>", WebUtility.HtmlEncode(header.Description));
                    }
                    // A note still stamped DateTime.MinValue is kept only when includeCurrent is
                    // true, while every stamped note is kept.
                    IEnumerable<Note> notes = header.Notes.Where(n => n.EntryStamp > DateTime.MinValue || includeCurrent);
                    notes = ReverseSort ? notes.OrderBy(n => n.EntryStamp) : notes.OrderByDescending(n => n.EntryStamp);
                    foreach (Note note in notes)
                    {
                        // A thread's notes use their note type as the title and show no author.
                        AppendNote(html, note.NoteType, note.EntryStamp, null, note.Text);
                    }
                }
            }

            Display(html.Append("</body></html>").ToString());
        }

        public void Display(string htmlText)
        {
            HtmlText = htmlText;
            _htmlControl.HtmlText = htmlText;
            _htmlControl.Display();
        }

        private static void AppendNote(StringBuilder html, string title, DateTime stamp, string by, string text)
        {
            // Each entry is a bold title, the stamp in short general date/time format, the author,
            // and the body. Newlines become <br/> after encoding, so the inserted tags are not
            // escaped: the text "a\nb" renders as "a<br/>b".
            html.AppendFormat("<p><b>{0}</b> {1:g} {2}<br/>{3}</p><hr/>", WebUtility.HtmlEncode(title), stamp, WebUtility.HtmlEncode(by ?? string.Empty),
                WebUtility.HtmlEncode(text ?? string.Empty).Replace("\n", "<br/>"));
        }
    }
}
