/*
 * Imports one alert file from disk: the file's first line decides whether it is a MIME message or
 * raw XML, then the XML text is extracted, parsed into AlertHeader objects, enriched and saved.
 * AlertMimeProcessor loads the MIME message once and serves both the XML text part and PDF
 * attachments by name. AlertProcessor keeps that processor in a field so PopulateAttachmentData
 * can reuse it after parsing. The parsed list then goes through attachment filling, policy
 * matching in AlertMethods and a batch save, and triggers fire only when the save reports no
 * error. MIME files are rewritten in place with normalized line endings before MimeKit reads them.
 */
using ActionsShared.Classes;
using Common;
using Entities.PolicyAlerts;
using Proxies;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SystemShared;

namespace SoldeLin.PolicyAlerts.Classes
{
    /// <summary>
    /// Wraps a MimeKit message loaded from a file path at construction; the message is parsed once
    /// and kept for all later lookups.
    /// </summary>
    internal class AlertMimeProcessor
    {
        private MimeKit.MimeMessage _mimeMessage;

        public AlertMimeProcessor(string fileName)
        {
            _mimeMessage = MimeKit.MimeMessage.Load(fileName);
        }

        /// <summary>
        /// Returns the decoded bytes of the first MIME part that is not the XML part and whose text
        /// form contains both application/pdf and the given name, or null when none matches. An
        /// empty name matches the first such PDF part, since every string contains the empty
        /// string.
        /// </summary>
        public byte[] GetAttachmentByName(string name, bool doubleEncoded)
        {
            foreach (var bodyPart in _mimeMessage.BodyParts.OfType<MimeKit.MimePart>())
            {
                if (bodyPart.ContentId != Constants.AcordContentId && bodyPart.ToString().Contains("application/pdf") && bodyPart.ToString().Contains(name))
                {
                    using (var stream = new MemoryStream())
                    {
                        // When doubleEncoded is set, the transfer-decoded content passes through
                        // an extra base64 decoder filter, for bodies whose decoded content is
                        // itself base64 text.
                        if (doubleEncoded)
                        {
                            using (var filtered = new MimeKit.IO.FilteredStream(stream))
                            {
                                filtered.Add(MimeKit.IO.Filters.DecoderFilter.Create("base64"));
                                bodyPart.Content.DecodeTo(filtered);
                                return stream.ToArray();
                            }
                        }
                        else
                        {
                            bodyPart.Content.DecodeTo(stream);
                            return stream.ToArray();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Matches Content-ID exactly and returns the decoded text of the first matching text part,
        /// or string.Empty when no part matches.
        /// </summary>
        public string ExtractTextByName(string name)
        {
            foreach (var bodyPart in _mimeMessage.BodyParts)
            {
                if (bodyPart is MimeKit.TextPart)
                {
                    var textPart = bodyPart as MimeKit.TextPart;
                    if (textPart.ContentId == name)
                    {
                        return textPart.Text;
                    }
                }
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Alert Processor class
    /// </summary>
    public class AlertProcessor
    {
        private string _alertFileName;
        /// <summary>
        /// Stays null for XML input, which is how PopulateAttachmentData knows there are no
        /// attachments to read.
        /// </summary>
        private AlertMimeProcessor _mimeProcessor;
        private AlertXMLProcessor _xmlProcessor;
        private string _xmlText;

        public int AlertsProcessed { get; set; }

        public AlertProcessor(string fileName)
        {
            _alertFileName = fileName;
        }

        /// <summary>
        /// Returns false only when SaveAlerts returns a non-empty result. An unrecognised file
        /// leaves _xmlText null and returns true without saving, and an empty parse also returns
        /// true.
        /// </summary>
        public bool ProcessAlerts()
        {
            var alertList = new List<AlertHeader>();

            // if mime format need to extract xml
            if (IsFormatFile(_alertFileName, "MIME"))
            {
                // The file is rewritten before loading because MimeMessage.Load reads from the
                // same path.
                FormatMimeFile(_alertFileName);
                _mimeProcessor = new AlertMimeProcessor(_alertFileName);
                _xmlText = _mimeProcessor.ExtractTextByName("ACORD").Trim();
            }

            // if xml format just read xml
            if (IsFormatFile(_alertFileName, "?xml") || IsFormatFile(_alertFileName, "ActivityNoteRs"))
            {
                // Runs after the MIME branch, so a first line that passes both checks ends with
                // the raw file text.
                _xmlText = File.ReadAllText(_alertFileName);
            }

            if (!string.IsNullOrEmpty(_xmlText))
            {
                // parse xml text
                _xmlProcessor = new AlertXMLProcessor(_xmlText);
                alertList = _xmlProcessor.GetPolicyAlertList();

                // populate attachment data
                PopulateAttachmentData(alertList);

                // match policies
                AlertMethods.MatchPolicies(alertList);

                // assign users
                AssignUsers(alertList);

                // save alerts
                string results = AlertMethods.SaveAlerts(alertList);

                if (string.IsNullOrEmpty(results))
                {
                    // fire triggers
                    foreach (var alert in alertList)
                    {
                        // Re-reads each saved alert as a view to see the PolicyUID set during
                        // matching; alerts with no view or no policy fire nothing.
                        var alertHeaderView = ProxyManager.ThinDataServiceProxy.GetAlertHeadersView(alert.UID);
                        if (alertHeaderView != null)
                        {
                            if (alertHeaderView.PolicyUID.HasValue)
                            {
                                Dictionary<string, Guid> triggerDictionary = TriggerHandler.BuildTriggerDictionary("POL", alertHeaderView.PolicyUID.GetValueOrDefault());
                                TriggerHandler.FireTrigger(alertHeaderView.CustomerUID.GetValueOrDefault(), triggerDictionary, SystemGlobals.User.UID, "ALERT", string.IsNullOrEmpty(alertHeaderView.ActivityNoteType) ? alertHeaderView.AlertTypeCode : alertHeaderView.ActivityNoteType, true);
                            }
                        }
                    }

                    return true;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same three first-line checks as ProcessAlerts.
        /// </summary>
        public bool IsAlertFile()
        {
            return IsFormatFile(_alertFileName, "MIME") || IsFormatFile(_alertFileName, "?xml") || IsFormatFile(_alertFileName, "ActivityNoteRs"); 
        }

        /// <summary>
        /// Only MIME input carries attachments. A failure on one header is logged, sets that
        /// header's AttachmentError and moves on to the next header. The second argument is false
        /// only when the header's NAIC code equals 15997, so those attachments are decoded once
        /// instead of twice.
        /// </summary>
        private void PopulateAttachmentData(List<AlertHeader> alertList)
        {
            if (alertList.Any() && _mimeProcessor != null)
            {
                foreach (AlertHeader header in alertList)
                {
                    try
                    {
                        header.ActivityNoteTransaction.AttachmentData = _mimeProcessor.GetAttachmentByName(header.ActivityNoteTransaction.AttachmentName, (header.PolicyNAIC != "15997"));
                    }
                    catch (Exception e)
                    {
                        SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), e, false);
                        header.ActivityNoteTransaction.AttachmentError = true;
                    }
                }
            }
        }

        private void AssignUsers(List<AlertHeader> alertList)
        {
            if (alertList.Any())
            {
                foreach (var header in alertList)
                {
                }
            }
        }

        /// <summary>
        /// Reads just the first line and does a plain substring test; an empty file or an empty
        /// first line returns false.
        /// </summary>
        private bool IsFormatFile(string fileName, string formatType)
        {
            string fileHeader = File.ReadLines(fileName).Take(1).FirstOrDefault();

            if (!string.IsNullOrEmpty(fileHeader) && fileHeader.Contains(formatType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the normalized copy to temp.dat in the same folder, copies it back over the
        /// original and deletes it; any temp.dat already there is overwritten.
        /// </summary>
        private void FormatMimeFile(string fileName) 
        {
            string tempFilePath = Directory.GetParent(fileName).FullName + @"\" + "temp.dat";

            CopyFile(fileName, tempFilePath);
            File.Copy(tempFilePath, fileName, true);
            File.Delete(tempFilePath);
        }

        private void CopyFile(string inputPath, string outputPath)
        {
            using (var inputStream = new StreamReader(inputPath))
            {
                using (var outputStream = new StreamWriter(outputPath))
                {
                    copyToOutputStream(inputStream, outputStream);
                }
            }
        }

        /// <summary>
        /// ReadLine strips each line ending and WriteLine appends the writer's newline, which is
        /// CRLF on Windows, so mixed LF and CRLF input comes out with CRLF throughout.
        /// </summary>
        private void copyToOutputStream(StreamReader inputStream, StreamWriter outputStream)
        {
            string line = null;

            while ((line = inputStream.ReadLine()) != null)
            {
                line = line.Replace("\n", "\r\n");
                line = line.Replace("\r\r\n", "\r\n");
                outputStream.WriteLine(line);
            }
            outputStream.Write(inputStream.ReadToEnd());
        }
    }
}
