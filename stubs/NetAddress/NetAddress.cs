// Stands in for the licensed NetAddress parser: splits a one-line US address into street, city, state and zip.
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace NetAddress
{
    /// <summary>
    /// Address_In is read from its end: the zip (5 or 9 digits), the state (two letters), then the city
    /// (the part before the state after the last comma, or, with no comma, the words after the street's
    /// last street word or unit). Country is "US" when a zip was found.
    /// </summary>
    public class NetAddress
    {
        private static readonly string[] StreetWords = { "ST", "STREET", "AVE", "AVENUE", "RD", "ROAD", "DR", "DRIVE", "LN", "LANE", "BLVD", "BOULEVARD", "CT", "COURT",
            "WAY", "HWY", "HIGHWAY", "PL", "PLACE", "PKWY", "PARKWAY", "CIR", "CIRCLE", "TER", "TERRACE", "TRL", "TRAIL", "SQ", "LOOP" };
        private static readonly string[] UnitWords = { "APT", "STE", "SUITE", "UNIT", "#", "BLDG", "FL" };

        public string Static_Key_Name { get; set; }
        public string Static_Key { get; set; }
        public string Address_In { get; set; }
        public bool Address_CSZ_Combined { get; set; }

        public string Address_Out { get; private set; }
        public string City { get; private set; }
        public string State { get; private set; }
        public string Zip { get; private set; }
        public string Country { get; private set; }

        public void Parse()
        {
            string text = Regex.Replace((Address_In ?? string.Empty).Trim(), @"\s+", " ");
            Zip = State = City = Country = string.Empty;

            Match zip = Regex.Match(text, @"[ ,]*(\d{5}(-\d{4})?)$");
            if (zip.Success)
            {
                Zip = zip.Groups[1].Value;
                Country = "US";
                text = text.Substring(0, zip.Index);
            }
            Match state = Regex.Match(text, @"[ ,]+([A-Za-z]{2})\.?$");
            if (state.Success)
            {
                State = state.Groups[1].Value.ToUpperInvariant();
                text = text.Substring(0, state.Index);
            }

            int comma = text.LastIndexOf(',');
            if (comma >= 0)
            {
                City = text.Substring(comma + 1).Trim();
                text = text.Substring(0, comma);
            }
            else
            {
                string[] words = text.Split(' ');
                int end = -1;
                for (int i = 0; i < words.Length - 1; i++)
                {
                    string word = words[i].Trim('.').ToUpperInvariant();
                    if (StreetWords.Contains(word))
                        end = i;
                    else if (UnitWords.Contains(word) || word.StartsWith("#"))
                        end = word.StartsWith("#") ? i : i + 1;
                }
                if (end >= 0)
                {
                    City = string.Join(" ", words.Skip(end + 1));
                    text = string.Join(" ", words.Take(end + 1));
                }
            }
            Address_Out = text.Trim().TrimEnd(',');
        }
    }
}
