// Stand-in for DevExpress: the rich-edit document's content (characters, paragraph marks and fields), read from and written to RTF, text and .docx.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.XtraRichEdit.Internal
{
    /// <summary>One position of the document: a character ('\n' ends a paragraph, '\f' a section) or a field.</summary>
    internal sealed class DocAtom
    {
        public char Ch;
        public string Code;
        /// <summary>The field's result as last shown (read from and written to RTF).</summary>
        public string Result;

        public bool IsField => Code != null;

        public static DocAtom Char(char c) => new DocAtom { Ch = c };
        public static DocAtom Field(string code) => new DocAtom { Code = code.Trim() };
    }

    internal static class DocModel
    {
        private static readonly Regex MergeFieldRegex = new Regex(@"^MERGEFIELD\s+""?([^\s""\\]+)""?(.*)$", RegexOptions.IgnoreCase);
        private static readonly Regex NestedFieldRegex = new Regex(@"\{\s*MERGEFIELD\s+([^\s}]+)[^}]*\}", RegexOptions.IgnoreCase);

        /// <summary>The field's merge field name, or null when it is no MERGEFIELD.</summary>
        public static string MergeFieldName(string code)
        {
            Match match = MergeFieldRegex.Match(code ?? string.Empty);
            return match.Success ? match.Groups[1].Value : null;
        }

        /// <summary>The value of the record's property (or column) of that name.</summary>
        public static object Value(object record, string name)
        {
            if (record == null || name == null)
                return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(record).Find(name, true);
            return property?.GetValue(record);
        }

        public static string Format(object value, string code)
        {
            if (value == null)
                return string.Empty;
            Match format = Regex.Match(code, @"\\#\s*(""[^""]*""|\S+)");
            if (format.Success && value is IFormattable formattable)
                return formattable.ToString(format.Groups[1].Value.Trim('"'), CultureInfo.CurrentCulture);
            Match dateFormat = Regex.Match(code, @"\\@\s*(""[^""]*""|\S+)");
            if (dateFormat.Success && value is DateTime date)
                return date.ToString(dateFormat.Groups[1].Value.Trim('"'), CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>What a field shows: its record's value while merged data is viewed, else its last result or «Name» for a merge field.</summary>
        public static string FieldDisplay(string code, object record, bool merged, string result = null)
        {
            string name = MergeFieldName(code);
            if (name != null)
                return merged ? Format(Value(record, name), code) : result ?? "«" + name + "»";
            if (merged)
                return string.Empty;
            return "{ " + code + " }";
        }

        public static string FieldDisplay(DocAtom atom, object record, bool merged) => FieldDisplay(atom.Code, record, merged, atom.Result);

        /// <summary>The records of a mail-merge data source: a list, a binding source's list, or one object.</summary>
        public static List<object> Records(object dataSource)
        {
            if (dataSource == null)
                return new List<object>();
            if (dataSource is BindingSource binding)
                return binding.List.Cast<object>().ToList();
            if (dataSource is IListSource listSource)
                return listSource.GetList().Cast<object>().ToList();
            if (dataSource is IEnumerable enumerable && !(dataSource is string))
                return enumerable.Cast<object>().ToList();
            return new List<object> { dataSource };
        }

        /// <summary>The record a view of merged data shows: the binding source's current one, else the first.</summary>
        public static object CurrentRecord(object dataSource)
        {
            if (dataSource is BindingSource binding)
                return binding.Count > 0 && binding.Position >= 0 ? binding.Current : null;
            return Records(dataSource).FirstOrDefault();
        }

        /// <summary>A copy of the content with each merge field replaced by the record's value (other fields are kept).</summary>
        public static List<DocAtom> Merge(List<DocAtom> atoms, object record)
        {
            List<DocAtom> result = new List<DocAtom>();
            foreach (DocAtom atom in atoms)
            {
                if (!atom.IsField)
                {
                    result.Add(atom);
                    continue;
                }
                string name = MergeFieldName(atom.Code);
                if (name == null)
                {
                    result.Add(DocAtom.Field(NestedFieldRegex.Replace(atom.Code, m => atom.Code.StartsWith("INCLUDEPICTURE", StringComparison.OrdinalIgnoreCase) ? m.Value : Format(Value(record, m.Groups[1].Value), m.Value))));
                    continue;
                }
                foreach (char c in Format(Value(record, name), atom.Code).Replace("\r\n", "\n"))
                    result.Add(DocAtom.Char(c));
            }
            return result;
        }

        public static string Text(IEnumerable<DocAtom> atoms, object record = null, bool merged = false)
        {
            StringBuilder text = new StringBuilder();
            foreach (DocAtom atom in atoms)
            {
                if (atom.IsField)
                    text.Append(FieldDisplay(atom, record, merged));
                else
                    text.Append(atom.Ch == '\f' ? '\n' : atom.Ch);
            }
            return text.ToString();
        }

        /// <summary>Plain text to content; «Name» becomes a merge field and "{ code }" a field.</summary>
        public static List<DocAtom> FromText(string text, bool withFields)
        {
            List<DocAtom> atoms = new List<DocAtom>();
            text = (text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');
            for (int i = 0; i < text.Length; i++)
            {
                if (withFields)
                {
                    Match match = Regex.Match(text.Substring(i), @"^«([^«»\s]+)»|^\{ ((?:[^{}]|\{[^{}]*\})+) \}");
                    if (match.Success)
                    {
                        atoms.Add(DocAtom.Field(match.Groups[1].Success ? "MERGEFIELD " + match.Groups[1].Value : match.Groups[2].Value));
                        i += match.Length - 1;
                        continue;
                    }
                }
                atoms.Add(DocAtom.Char(text[i]));
            }
            return atoms;
        }

        #region RTF

        private static readonly HashSet<string> SkippedDestinations = new HashSet<string>
        {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer", "headerl", "headerr", "headerf",
            "footerl", "footerr", "footerf", "listtable", "listoverridetable", "rsidtbl", "generator", "xmlnstbl",
            "themedata", "colorschememapping", "latentstyles", "datastore", "object", "shp", "nonshppict", "bkmkstart",
            "bkmkend", "footnote", "annotation", "fldrslt", "mmathPr", "pgdsctbl", "revtbl", "filetbl", "wgrffmtfilter"
        };

        private sealed class RtfGroup
        {
            public bool Skip;
            public StringBuilder FieldCode;
            public bool IsFieldGroup;
            public bool Star;
            public int UnicodeSkip = 1;
            public StringBuilder Tag;
            public StringBuilder ResultTag;
            public StringBuilder Result;
        }

        public static List<DocAtom> FromRtf(string rtf)
        {
            List<DocAtom> atoms = new List<DocAtom>();
            if (string.IsNullOrEmpty(rtf))
                return atoms;
            if (!rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
                return FromText(rtf, false);

            Stack<RtfGroup> stack = new Stack<RtfGroup>();
            RtfGroup group = new RtfGroup();
            Encoding ansi = Encoding.GetEncoding(1252);
            int pendingSkip = 0;

            void Emit(char c)
            {
                if (pendingSkip > 0) { pendingSkip--; return; }
                if (group.Skip) return;
                if (group.Result != null) group.Result.Append(c);
                else if (group.FieldCode != null) group.FieldCode.Append(c);
                else atoms.Add(DocAtom.Char(c));
            }

            int i = 0;
            while (i < rtf.Length)
            {
                char c = rtf[i];
                if (c == '{')
                {
                    stack.Push(group);
                    group = new RtfGroup { Skip = group.Skip, FieldCode = group.FieldCode, Result = group.Result, UnicodeSkip = group.UnicodeSkip };
                    i++;
                }
                else if (c == '}')
                {
                    RtfGroup closed = group;
                    group = stack.Count > 0 ? stack.Pop() : new RtfGroup();
                    if (closed.IsFieldGroup && closed.Tag != null)
                    {
                        string code = closed.Tag.ToString().Trim();
                        if (group.FieldCode != null)
                            group.FieldCode.Append("{ " + code + " }");
                        else if (!group.Skip && code.Length > 0)
                        {
                            DocAtom field = DocAtom.Field(code);
                            if (closed.ResultTag != null && closed.ResultTag.Length > 0)
                                field.Result = closed.ResultTag.ToString();
                            atoms.Add(field);
                        }
                    }
                    pendingSkip = 0;
                    i++;
                }
                else if (c == '\\')
                {
                    i++;
                    if (i >= rtf.Length) break;
                    char next = rtf[i];
                    if (char.IsLetter(next))
                    {
                        int start = i;
                        while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                        string word = rtf.Substring(start, i - start);
                        int paramStart = i;
                        if (i < rtf.Length && (rtf[i] == '-' || char.IsDigit(rtf[i]))) { i++; while (i < rtf.Length && char.IsDigit(rtf[i])) i++; }
                        string param = rtf.Substring(paramStart, i - paramStart);
                        if (i < rtf.Length && rtf[i] == ' ') i++;
                        ControlWord(word, param);
                    }
                    else if (next == '\'')
                    {
                        if (i + 2 < rtf.Length && int.TryParse(rtf.Substring(i + 1, 2), NumberStyles.HexNumber, null, out int code))
                            Emit(ansi.GetChars(new[] { (byte)code })[0]);
                        i += 3;
                    }
                    else
                    {
                        i++;
                        switch (next)
                        {
                            case '*': group.Star = true; break;
                            case '~': Emit(' '); break;
                            case '_': Emit('-'); break;
                            case '\n': case '\r': Emit('\n'); break;
                            case '\\': case '{': case '}': Emit(next); break;
                        }
                    }
                }
                else
                {
                    if (c != '\r' && c != '\n')
                        Emit(c);
                    i++;
                }
            }

            void ControlWord(string word, string param)
            {
                switch (word)
                {
                    case "par": Emit('\n'); return;
                    case "line": Emit('\n'); return;
                    case "sect": case "page": Emit('\n'); return;
                    case "tab": Emit('\t'); return;
                    case "cell": Emit('\t'); return;
                    case "row": Emit('\n'); return;
                    case "emdash": Emit('—'); return;
                    case "endash": Emit('–'); return;
                    case "bullet": Emit('•'); return;
                    case "lquote": Emit('‘'); return;
                    case "rquote": Emit('’'); return;
                    case "ldblquote": Emit('“'); return;
                    case "rdblquote": Emit('”'); return;
                    case "uc": int.TryParse(param, out group.UnicodeSkip); return;
                    case "u":
                        if (int.TryParse(param, out int code))
                        {
                            Emit((char)(code < 0 ? code + 65536 : code));
                            pendingSkip = group.UnicodeSkip;
                        }
                        return;
                    case "field":
                        group.IsFieldGroup = true;
                        group.Tag = new StringBuilder();
                        return;
                    case "fldinst":
                        RtfGroup fieldGroup = stack.FirstOrDefault(g => g.IsFieldGroup);
                        group.FieldCode = fieldGroup?.Tag ?? new StringBuilder();
                        group.Skip = false;
                        return;
                    case "fldrslt":
                        RtfGroup resultGroup = stack.FirstOrDefault(g => g.IsFieldGroup);
                        if (resultGroup != null && resultGroup.FieldCode == null)
                        {
                            resultGroup.ResultTag = new StringBuilder();
                            group.Result = resultGroup.ResultTag;
                            group.FieldCode = null;
                            group.Skip = false;
                        }
                        else
                            group.Skip = true;
                        return;
                }
                if (SkippedDestinations.Contains(word) || group.Star)
                {
                    group.Skip = true;
                    group.FieldCode = null;
                }
            }

            return atoms;
        }

        private static string EscapeRtf(string text)
        {
            StringBuilder rtf = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                else if (c == '\t') rtf.Append("\\tab ");
                else if (c > 127) rtf.Append("\\u").Append((int)(short)c).Append('?');
                else rtf.Append(c);
            }
            return rtf.ToString();
        }

        /// <summary>The content as RTF; fields are written as RTF fields, or as their display when a record is merged in.</summary>
        public static string ToRtf(IEnumerable<DocAtom> atoms, object record = null, bool merged = false)
        {
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl{\\f0\\fnil Calibri;}}\\f0\\fs22 ");
            foreach (DocAtom atom in atoms)
            {
                if (atom.IsField && merged)
                    rtf.Append(EscapeRtf(FieldDisplay(atom, record, true)));
                else if (atom.IsField)
                    rtf.Append("{\\field{\\*\\fldinst {").Append(EscapeRtf(atom.Code)).Append("}}{\\fldrslt {")
                       .Append(EscapeRtf(FieldDisplay(atom, record, merged))).Append("}}}");
                else if (atom.Ch == '\n') rtf.Append("\\par\r\n");
                else if (atom.Ch == '\f') rtf.Append("\\sect\r\n");
                else rtf.Append(EscapeRtf(atom.Ch.ToString()));
            }
            return rtf.Append('}').ToString();
        }

        /// <summary>A WordprocessingML fragment of the content (fields by their codes).</summary>
        public static string ToWordML(IEnumerable<DocAtom> atoms)
        {
            StringBuilder xml = new StringBuilder("<w:wordDocument><w:body><w:p>");
            foreach (DocAtom atom in atoms)
            {
                if (atom.IsField)
                    xml.Append("<w:r><w:instrText>").Append(atom.Code).Append("</w:instrText></w:r>");
                else if (atom.Ch == '\n' || atom.Ch == '\f')
                    xml.Append("</w:p><w:p>");
                else
                    xml.Append("<w:r><w:t>").Append(System.Security.SecurityElement.Escape(atom.Ch.ToString())).Append("</w:t></w:r>");
            }
            return xml.Append("</w:p></w:body></w:wordDocument>").ToString();
        }

        #endregion

        #region Office Open XML (.docx)

        private const string W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        public static void WriteDocx(IList<DocAtom> atoms, Stream stream)
        {
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                WriteEntry(zip, "[Content_Types].xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                WriteEntry(zip, "_rels/.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");

                StringBuilder body = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><w:document xmlns:w=\"" + W + "\"><w:body><w:p>");
                foreach (DocAtom atom in atoms)
                {
                    if (atom.IsField)
                        body.Append("<w:fldSimple w:instr=\" ").Append(System.Security.SecurityElement.Escape(atom.Code)).Append(" \"><w:r><w:t xml:space=\"preserve\">")
                            .Append(System.Security.SecurityElement.Escape(FieldDisplay(atom.Code, null, false))).Append("</w:t></w:r></w:fldSimple>");
                    else if (atom.Ch == '\n') body.Append("</w:p><w:p>");
                    else if (atom.Ch == '\f') body.Append("<w:r><w:br w:type=\"page\"/></w:r></w:p><w:p>");
                    else if (atom.Ch == '\t') body.Append("<w:r><w:tab/></w:r>");
                    else body.Append("<w:r><w:t xml:space=\"preserve\">").Append(System.Security.SecurityElement.Escape(atom.Ch.ToString())).Append("</w:t></w:r>");
                }
                body.Append("</w:p></w:body></w:document>");
                WriteEntry(zip, "word/document.xml", body.ToString());
            }
        }

        private static void WriteEntry(ZipArchive zip, string name, string content)
        {
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                writer.Write(content);
        }

        public static List<DocAtom> ReadDocx(Stream stream)
        {
            List<DocAtom> atoms = new List<DocAtom>();
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Read, true))
            {
                ZipArchiveEntry entry = zip.GetEntry("word/document.xml");
                if (entry == null)
                    throw new InvalidDataException("The document has no word/document.xml part.");
                XmlDocument xml = new XmlDocument();
                using (Stream part = entry.Open())
                    xml.Load(part);
                XmlNamespaceManager ns = new XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("w", W);
                XmlNode body = xml.SelectSingleNode("//w:body", ns);
                if (body == null)
                    return atoms;

                // Complex fields: begin ... instrText ... separate ... result ... end.
                Stack<StringBuilder> codes = new Stack<StringBuilder>();
                Stack<bool> inResult = new Stack<bool>();
                bool firstParagraph = true;

                void Walk(XmlNode node)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.NamespaceURI != W) continue;
                        switch (child.LocalName)
                        {
                            case "p":
                                if (!firstParagraph) atoms.Add(DocAtom.Char('\n'));
                                firstParagraph = false;
                                Walk(child);
                                break;
                            case "fldSimple":
                                string instr = child.Attributes?["instr", W]?.Value ?? string.Empty;
                                if (codes.Count > 0) codes.Peek().Append("{ " + instr.Trim() + " }");
                                else atoms.Add(DocAtom.Field(instr));
                                break;
                            case "fldChar":
                                string type = child.Attributes?["fldCharType", W]?.Value;
                                if (type == "begin") { codes.Push(new StringBuilder()); inResult.Push(false); }
                                else if (type == "separate" && inResult.Count > 0) { inResult.Pop(); inResult.Push(true); }
                                else if (type == "end" && codes.Count > 0)
                                {
                                    string code = codes.Pop().ToString().Trim();
                                    inResult.Pop();
                                    if (codes.Count > 0) codes.Peek().Append("{ " + code + " }");
                                    else if (code.Length > 0) atoms.Add(DocAtom.Field(code));
                                }
                                break;
                            case "instrText":
                                if (codes.Count > 0 && !inResult.Peek()) codes.Peek().Append(child.InnerText);
                                break;
                            case "t":
                                if (codes.Count == 0)
                                    foreach (char c in child.InnerText) atoms.Add(DocAtom.Char(c));
                                break;
                            case "tab":
                                if (codes.Count == 0) atoms.Add(DocAtom.Char('\t'));
                                break;
                            case "br":
                            case "cr":
                                if (codes.Count == 0) atoms.Add(DocAtom.Char('\n'));
                                break;
                            case "tc":
                                Walk(child);
                                break;
                            case "pPr":
                            case "rPr":
                            case "sectPr":
                                break;
                            default:
                                Walk(child);
                                break;
                        }
                    }
                }

                Walk(body);
            }
            return atoms;
        }

        #endregion
    }
}
