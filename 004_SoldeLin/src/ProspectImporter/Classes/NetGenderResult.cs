namespace SoldeLin.ProspectImporter.Classes
{
    /// <summary>
    /// The parts of a parsed name (and of the second name when the text held two); MI is the middle
    /// name, which the contact cuts to its initial.
    /// </summary>
    public class NetGenderResult
    {
        public string FullName { get; set; }
        public string First { get; set; }
        public string Middle { get; set; }
        public string Last { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string CompanyName { get; set; }
        public string Gender { get; set; }
        public int GenderCertaintyPercentage { get; set; }
        public string Quality { get; set; }
        public string FullName2 { get; set; }
        public string First2 { get; set; }
        public string Middle2 { get; set; }
        public string Last2 { get; set; }
        public string Prefix2 { get; set; }
        public string Suffix2 { get; set; }
        public string CompanyName2 { get; set; }
        public string Gender2 { get; set; }
        public int GenderCertaintyPercentage2 { get; set; }
        public string Quality2 { get; set; }

        public string MI
        {
            get { return Middle; }
        }

        public string MI2
        {
            get { return Middle2; }
        }
    }
}
