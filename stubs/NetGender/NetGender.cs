// Stands in for the licensed NetGender name parser: splits a name (or two joined by "&") into prefix, first, middle, last and suffix by the given style, or keeps a company name whole.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace NetGender
{
    /// <summary>
    /// Name_Style letters: F first, M middle, L last, (L) a last name in parentheses; "LFM" means
    /// "Last, First Middle". With "&amp;" the text holds two names; a name written without its last
    /// name takes the other one's. Gender needs the gender file, which this parser does not read:
    /// it is "U" (unknown) with 0 percent.
    /// </summary>
    public class NetGender
    {
        private static readonly string[] Prefixes = { "MR", "MRS", "MS", "MISS", "DR", "REV", "PROF" };
        private static readonly string[] Suffixes = { "JR", "SR", "II", "III", "IV", "V", "MD", "PHD", "ESQ" };
        private static readonly string[] CompanyWords = { "INC", "LLC", "LLP", "CORP", "CORPORATION", "CO", "COMPANY", "LTD", "GROUP", "AGENCY", "INSURANCE", "ASSOCIATES",
            "SERVICES", "TRUST", "BANK", "CHURCH", "PARTNERS", "ENTERPRISES", "&CO" };

        public string Static_Key_Name { get; set; }
        public string Static_Key { get; set; }
        public string Variable_Default { get; set; }
        public string Variable_Default2 { get; set; }
        public bool Company_Check { get; set; }
        public string Capitalization { get; set; }
        public string Reference_File_Path { get; set; }
        public string Gender_File_Path { get; set; }

        public string Name_In { get; set; }
        public string Name_Style { get; set; }

        public string Name_Out { get; private set; }
        public string Prefix { get; private set; }
        public string First { get; private set; }
        public string Middle { get; private set; }
        public string Last { get; private set; }
        public string Suffix { get; private set; }
        public string Company { get; private set; }
        public string Gender { get; private set; }
        public double Gender_Percentage { get; private set; }
        public string Name_Quality { get; private set; }

        public string Name2_Out { get; private set; }
        public string Prefix2 { get; private set; }
        public string First2 { get; private set; }
        public string Middle2 { get; private set; }
        public string Last2 { get; private set; }
        public string Suffix2 { get; private set; }
        public string Company2 { get; private set; }
        public string Gender2 { get; private set; }
        public double Gender2_Percentage { get; private set; }
        public string Name2_Quality { get; private set; }

        public void Parse()
        {
            string text = (Name_In ?? string.Empty).Trim();
            string style = string.IsNullOrEmpty(Name_Style) || Name_Style == "None" ? (Variable_Default ?? "FML") : Name_Style;
            Name[] names = { new Name(), new Name() };

            if (Company_Check && IsCompany(text))
            {
                names[0].Company = Case(text);
            }
            else
            {
                string[] parts = text.Split(new[] { '&' }, 2);
                string[] styles = style.Split(new[] { '&' }, 2);
                for (int i = 0; i < parts.Length; i++)
                {
                    names[i] = ParseOne(parts[i], styles.Length > i ? styles[i] : (Variable_Default2 ?? "FML"));
                }
                // A name written without its last name shares the other one's ("John & Jane Doe", "Doe, John & Jane").
                if (parts.Length == 2)
                {
                    if (string.IsNullOrEmpty(names[0].Last))
                        names[0].Last = names[1].Last;
                    if (string.IsNullOrEmpty(names[1].Last))
                        names[1].Last = names[0].Last;
                }
            }

            Set(names[0], out string out1, out string prefix1, out string first1, out string middle1, out string last1, out string suffix1, out string company1, out string quality1);
            Name_Out = out1; Prefix = prefix1; First = first1; Middle = middle1; Last = last1; Suffix = suffix1; Company = company1; Name_Quality = quality1;
            Set(names[1], out string out2, out string prefix2, out string first2, out string middle2, out string last2, out string suffix2, out string company2, out string quality2);
            Name2_Out = out2; Prefix2 = prefix2; First2 = first2; Middle2 = middle2; Last2 = last2; Suffix2 = suffix2; Company2 = company2; Name2_Quality = quality2;
            Gender = "U";
            Gender2 = string.IsNullOrEmpty(Name2_Out) ? string.Empty : "U";
            Gender_Percentage = 0;
            Gender2_Percentage = 0;
        }

        private class Name
        {
            public string Prefix = string.Empty, First = string.Empty, Middle = string.Empty, Last = string.Empty, Suffix = string.Empty, Company = string.Empty;
        }

        private static bool IsCompany(string text)
        {
            return text.ToUpperInvariant().Split(new[] { ' ', ',', '.' }, StringSplitOptions.RemoveEmptyEntries).Any(w => CompanyWords.Contains(w));
        }

        private Name ParseOne(string text, string style)
        {
            Name name = new Name();
            text = text.Trim();
            int open = text.IndexOf('('), close = text.IndexOf(')');
            if (open >= 0 && close > open)
            {
                name.Last = text.Substring(open + 1, close - open - 1).Trim();
                text = (text.Substring(0, open) + " " + text.Substring(close + 1)).Trim();
            }

            List<string> words;
            if (style.StartsWith("L") && text.Contains(","))
            {
                string[] halves = text.Split(new[] { ',' }, 2);
                name.Last = halves[0].Trim();
                words = Words(halves[1]);
            }
            else
            {
                words = Words(text);
                if (style.StartsWith("L") && string.IsNullOrEmpty(name.Last) && words.Count > 1)
                {
                    name.Last = words[0];
                    words.RemoveAt(0);
                }
            }

            if (words.Count > 0 && Prefixes.Contains(Bare(words[0])))
            {
                name.Prefix = words[0];
                words.RemoveAt(0);
            }
            if (words.Count > 0 && Suffixes.Contains(Bare(words[words.Count - 1])))
            {
                name.Suffix = words[words.Count - 1];
                words.RemoveAt(words.Count - 1);
            }
            // "FML": the last word is the last name when the style has one and it was not given otherwise.
            if (style.EndsWith("L") && !style.EndsWith("(L)") && string.IsNullOrEmpty(name.Last) && words.Count > 1)
            {
                name.Last = words[words.Count - 1];
                words.RemoveAt(words.Count - 1);
            }
            if (words.Count > 0)
            {
                name.First = words[0];
                name.Middle = string.Join(" ", words.Skip(1));
            }
            return name;
        }

        private static List<string> Words(string text)
        {
            return text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private static string Bare(string word)
        {
            return word.Trim('.', ',').ToUpperInvariant();
        }

        private void Set(Name name, out string full, out string prefix, out string first, out string middle, out string last, out string suffix, out string company, out string quality)
        {
            prefix = Case(name.Prefix);
            first = Case(name.First);
            middle = Case(name.Middle.Trim('.'));
            last = Case(name.Last);
            suffix = name.Suffix;
            company = name.Company;
            full = !string.IsNullOrEmpty(company) ? company :
                string.Join(" ", new[] { prefix, first, middle, last, suffix }.Where(p => !string.IsNullOrEmpty(p)));
            quality = string.IsNullOrEmpty(full) ? string.Empty : (!string.IsNullOrEmpty(company) || (!string.IsNullOrEmpty(first) && !string.IsNullOrEmpty(last)) ? "G" : "P");
        }

        private string Case(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            switch (Capitalization)
            {
                case "Upper": return text.ToUpperInvariant();
                case "Lower": return text.ToLowerInvariant();
                case "Mixed": return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(text.ToLowerInvariant());
                default: return text;
            }
        }
    }
}
