/*
 * Fills in an XML template for a New York insurance ID card from ACORD form data in FDF text,
 * saves it, and starts the external card generator on it. Parse first finds the generator through
 * a folder stored in the user settings. If the program is missing it asks for a folder, saves the
 * choice to the user record, and calls itself again. Field values are taken from the FDF by
 * position, so their order in the FDF decides which XML node each one fills.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Entities;
using Proxies;
using SystemShared;

namespace SoldeLin.AcordForms.Classes
{
    internal class NYIDCard
    {
        public void Parse(string fdf)
        {
            UserSettings userSettings = SystemGlobals.User.GetUserSettings();
            string xmlPath = Core.Shared.Globals.XMLPath + "NYIDCard.xml";
            // Reduces a stored path that ends in the program's file name to its folder, because
            // the program name is appended on the next line.
            if(userSettings.NYIDCardPath.Contains("InsuranceCardGen.exe")) { userSettings.NYIDCardPath = userSettings.NYIDCardPath.Replace(@"\InsuranceCardGen.exe", ""); }
            string nyIDCardProgram = userSettings.NYIDCardPath + @"\InsuranceCardGen.exe";
            if (!File.Exists(nyIDCardProgram))
            {
                // If the user cancels, or the chosen folder also lacks the program, the method
                // returns without making a card.
                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        userSettings.NYIDCardPath = folderBrowserDialog.SelectedPath;
                        SystemGlobals.User.SetUserSettings(userSettings);
                        ProxyManager.ThickDataServiceProxy.SaveUser(SystemGlobals.User);
                        nyIDCardProgram = userSettings.NYIDCardPath + @"\InsuranceCardGen.exe";

                        if (File.Exists(nyIDCardProgram))
                        {
                            // Recursion starts the parse over with the new path; it goes only one
                            // level deep because the program was just found to exist.
                            Parse(fdf);
                            return;
                        }
                    }

                }
                return;
            }

            List<string> formData = new List<string>();
            // Each "/V (value)" entry yields the text inside the parentheses. The match is
            // non-greedy, so a value that itself contains ")" is cut off at that point.
            foreach (Match match in Regex.Matches(fdf, @"/V \((.*?)\)"))
            {
                formData.Add(match.Groups[1].Value);
            }

            // Needs at least 25 matches, or indexing throws. Empty date fields become null and
            // later write empty text. Other values go through Convert.ToDateTime, which follows
            // the current culture.
            var coverageStartDate = (formData[7] == string.Empty ? (DateTime?)null : Convert.ToDateTime(formData[7]));
            var coverageEndDate = (formData[8] == string.Empty ? (DateTime?)null : Convert.ToDateTime(formData[8]));
            XmlDocument nyIDCardXml = new XmlDocument();
            // The template comes from an embedded resource; each XPath below must exist in it, or
            // SelectSingleNode returns null and the assignment throws.
            nyIDCardXml.LoadXml(SoldeLin.Properties.Resources.NYIDCard);

            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Insurance/IniPath").InnerText = userSettings.NYIDCardPath;
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Insurance/InsCompanyName").InnerText = formData[5];
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Insurance/PolicyNumber").InnerText = formData[6];
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Insurance/CoverageStartDate").InnerText = (!coverageStartDate.HasValue ? string.Empty : string.Format("{0:MMddyyyy}", coverageStartDate));
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Insurance/CoverageEndDate").InnerText = (!coverageEndDate.HasValue ? string.Empty : string.Format("{0:MMddyyyy}", coverageEndDate));

            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Vehicle/VehicleYear").InnerText = formData[9];
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Vehicle/Make").InnerText = formData[10];
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Vehicle/VIN").InnerText = formData[12];

            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Insurance/AgencyName").InnerText = formData[13];
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Insurance/AgencyAddressLine1").InnerText = formData[14];
            // Fields 16, 17 and 18 are joined as "a, b c". Fields 11, 15 and 21 are not used.
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Insurance/AgencyAddressLine2").InnerText = formData[16] + ", " + formData[17] + " " +formData[18];

            // The last name is the text after the last space, so "A B C" gives "C" and a single
            // word gives the whole word.
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Registrant/LastName1").InnerText = formData[19].Substring(formData[19].LastIndexOf(' ') + 1);
            // The first name is the text before the first space, so "A B C" gives "A". With no
            // space, or a leading space, the length is 0 and the first name is empty.
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Registrant/FirstName1").InnerText = formData[19].Substring(0, formData[19].IndexOf(" ") > 0 ? formData[19].IndexOf(" ") : 0);

            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Registrant/Street").InnerText = formData[20];
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Registrant/City").InnerText = formData[22];
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Registrant/State").InnerText = formData[23];
            nyIDCardXml.SelectSingleNode(@"IIC/ClientPolicy/Registrant/ZipCode").InnerText = formData[24];
            
            // Overwrites the same file on every run.
            nyIDCardXml.Save(xmlPath);

            // The path is quoted so that spaces in it stay one argument; the generator runs on its
            // own and this method does not wait for it.
            Process.Start(nyIDCardProgram, "\"" + xmlPath + "\"");
        }
	}
}
