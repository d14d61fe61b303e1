/*
 * Sends one stored email for one user, either through the local Outlook profile over COM or
 * through a MailBee SMTP client. Send picks the route: Outlook is used when the user has an
 * Outlook profile unless the note is an SMS and text email is on. Otherwise it fills one Smtp
 * object in the order server, content, attachments, other properties, then sends it. Send failures
 * become a TestSendResult shown in a message box. Server setup picks OAuth2 tokens for the Gmail
 * or Microsoft hosts and a stored login otherwise, and the text host or the email host depending
 * on the note. Both routes build the HTML body with ReturnBodyWithSignature.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using SystemShared;
using MailBee.SmtpMail;
using SoldeLin.Core.Shared;
using SystemShared.Authentication;
using Entities;
using Entities.Admin.Classes;
using Proxies;

namespace SoldeLin.Email.Classes
{
    public partial class Email
    {
        /// <summary>
        /// Compared with the user's TextHostUID and EmailHostUID to decide whether SMTP sign-in
        /// uses OAuth2 tokens instead of a stored login and password.
        /// </summary>
        private static readonly Guid GmailHostUID = Guid.Parse("85385765-9271-4b4c-ad29-53aaf3709f51");
        private static readonly Guid MicrosoftHostUID = Guid.Parse("C5F3F5FA-D740-401C-A084-4473224D7CD0");

        /// <summary>
        /// Set only by the constructor and read by every other method; _email.Note is dereferenced
        /// without a null check on the SMTP path and by ReturnBodyWithSignature.
        /// </summary>
        private Entities.Email _email;
        private Entities.User _user;

        public Email(Entities.Email email, Entities.User user)
        {
            _email = email;
            _user = user;
        }

        //decides whether the email goes through outlook or the smtp server
        public bool Send()
        {
            //checking if textEmail and note is sms
            if (_user.UseOutlookProfile)
            {
                // Only an SMS note with UseTextEmail on skips Outlook. For example,
                // UseOutlookProfile true, UseTextEmail true and NoteType "SMS" falls through to
                // SMTP so the text host is used. With UseTextEmail false, NoteType is not
                // evaluated at all.
                if (_user.UseTextEmail == false || _email.Note.NoteType != "SMS") 
                {
                    // The Outlook result is returned as is; a false from Outlook does not fall
                    // back to SMTP.
                    return SendWithOulook();
                }
            }
                             
            // Each setup step writes its own part of the mailer, and all of them run before
            // Send(mailer) is called.
            Smtp mailer = new Smtp();

            SetupServerInformation(mailer);
            SetupContentInformation(mailer);
            AddAttachments(mailer);
            SetupOtherProperties(mailer);

            if(Send(mailer))
            {
                // UseOutlookSentBox is nullable, and null counts as off. The mailer is passed on
                // only after a successful SMTP send.
                if (_user.UseOutlookSentBox != null && _user.UseOutlookSentBox.Value)
                {
                    SendToOutlook(mailer);
                }
                return true;
            }

            return false;
        }

        //sends email from mailbee
        private bool Send(MailBee.SmtpMail.Smtp mailer)
        {
            // Stays at the enum default when sending succeeds; every catch below overwrites it,
            // and the check after the try treats any non-default value as a failure.
            MailBee.SmtpMail.TestSendResult result = default(MailBee.SmtpMail.TestSendResult);

            try
            {
                // The session log goes to EmailLog.txt under the temp path with passwords hidden
                // and a size cap of 100000. The finally block closes the file handle again.
                mailer.Log.Enabled = true;
                mailer.Log.MaxSize = 100000;
                mailer.Log.KeepLogFileOpen = true;
                mailer.Log.DisableOnException = true;
                mailer.Log.HidePasswords = true;
                mailer.Log.Filename = Core.Shared.Globals.TempPath + "EmailLog.txt";

                mailer.Send();
            }
            catch (MailBee.MailBeeInvalidArgumentException x)
            {
                // Each catch logs the exception through EventTracking and then maps it to a result
                // code. C# requires these derived types to be caught before the base
                // MailBeeException at the end, so new catches must go above it.
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                // Error codes 312, 314 and 403 map to an invalid server name, port and sender
                // address; any other code becomes UnexpectedError.
                if (x.ErrorCode == 312)
                {
                    result = MailBee.SmtpMail.TestSendResult.SmtpServerNameInvalid;
                }
                else if (x.ErrorCode == 314)
                {
                    result = MailBee.SmtpMail.TestSendResult.SmtpServerPort;
                }
                else if (x.ErrorCode == 403)
                {
                    result = MailBee.SmtpMail.TestSendResult.SmtpSenderAddress;
                }
                else
                {
                    result = MailBee.SmtpMail.TestSendResult.UnexpectedError;
                }
            }
            catch (MailBee.SmtpMail.MailBeeSmtpRefusedSenderException x)            
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.SmtpSenderBadPermissions;
            }
            catch (MailBee.SmtpMail.MailBeeSmtpRefusedRecipientException x)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.SmtpRecipientAddress;
            }
            catch (MailBee.SmtpMail.MailBeeSmtpNoAcceptedRecipientsException x)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.SmtpRecipientsAll;
            }

            //Errors from MailBeeLoginException
            	catch (MailBee.MailBeeLoginNoCredentialsException x)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.SmtpUserNameEmpty;
            }
            catch (MailBee.MailBeeLoginNoSupportedMethodsException x)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.SmtpNoSupportedLoginMethods;
            }
            catch (MailBee.SmtpMail.MailBeeSmtpLoginBadMethodException x)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.SmtpLoginMethod;
            }
            catch (MailBee.SmtpMail.MailBeeSmtpLoginBadCredentialsException x)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.SmtpLoginCredentials;
            }
            catch (MailBee.Pop3Mail.MailBeePop3LoginBadCredentialsException x)
            {
                // A POP3 bad-credentials failure is reported with the same SmtpLoginCredentials
                // result as the SMTP one.
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.SmtpLoginCredentials;
            }
            catch (MailBee.SmtpMail.MailBeeSmtpNegativeResponseException x)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.SmtpTransmissionFailed;
            }
            catch (MailBee.Pop3Mail.MailBeePop3NegativeResponseException x)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.Pop3NegativeResponse;
            }

            //Errors from MailBeeDnsException
            	catch (MailBee.DnsMX.MailBeeDnsNameErrorException x)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.Unknown;
            }
            catch (MailBee.DnsMX.MailBeeDnsProtocolException x)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.Unauthorized;
            }

            //Errors from MailBeeConnectionException
            	catch (MailBee.MailBeeConnectionException x)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                // The protocol of the failed connection picks the result. For example, an SMTP
                // connect failure gives SmtpServerAddress, and any protocol not listed gives
                // UnexpectedError.
                switch (x.Protocol)
                {
                    case MailBee.TopLevelProtocolType.Smtp:
                        result = MailBee.SmtpMail.TestSendResult.SmtpServerAddress;
                        break;
                    case MailBee.TopLevelProtocolType.Pop3:
                        result = MailBee.SmtpMail.TestSendResult.Pop3ServerAddress;
                        break;
                    case MailBee.TopLevelProtocolType.Imap:
                        result = MailBee.SmtpMail.TestSendResult.ImapServerAddress;
                        break;
                    default:
                        result = MailBee.SmtpMail.TestSendResult.UnexpectedError;
                        break;
                }
            }
            catch (MailBee.MailBeeGetRemoteHostNameException x)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                // There is no POP3 case here, so a POP3 host-name failure falls to
                // UnexpectedError.
                switch (x.HostProtocol)
                {
                    case MailBee.TopLevelProtocolType.Smtp:
                        result = MailBee.SmtpMail.TestSendResult.SmtpServerName;
                        break;
                    case MailBee.TopLevelProtocolType.Imap:
                        result = MailBee.SmtpMail.TestSendResult.ImapServerName;
                        break;
                    default:
                        result = MailBee.SmtpMail.TestSendResult.UnexpectedError;
                        break;
                }

            }
            catch (MailBee.MailBeeException x)
            {
                // Catches any other MailBee exception. Exceptions outside MailBee leave this
                // method after the finally block has run.
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), x, false);
                result = MailBee.SmtpMail.TestSendResult.UnexpectedError;
            }
            finally
            {
                // Runs on success and on every caught or uncaught failure, so the log file is
                // released each time.
                mailer.Log.KeepLogFileOpen = false;
            }

            // The enum name itself is shown to the user, for example "SmtpLoginCredentials", and
            // the caller gets false.
            if (result != default(MailBee.SmtpMail.TestSendResult))
            {
                MessageBox.Show(result.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates an Outlook item from the stored email and sends it only through an Outlook
        /// account matching the signed-in user's address. Recipients, existing attachments,
        /// priority, receipts, subject and body are copied first. The address is
        /// SystemGlobals.User's return email, or its email login when the return email is blank.
        /// Logon uses the default profile and may show a dialog. If no account matches, the item is
        /// never sent and false is returned.
        /// </summary>
        public bool  SendWithOulook()
        {
            Microsoft.Office.Interop.Outlook.Application app = new Microsoft.Office.Interop.Outlook.Application();
            NameSpace oNS = app.GetNamespace("MAPI");
            oNS.Logon(null, null, true, true);
            MAPIFolder oFolder = oNS.GetDefaultFolder(OlDefaultFolders.olFolderSentMail);

            MailItem oMailItem = (MailItem)app.CreateItem(OlItemType.olMailItem);

            // Null or empty recipient fields are left unset on the item.
            if (!string.IsNullOrEmpty(_email.SendTo))
            {
                oMailItem.To = _email.SendTo;
            }
            if (!string.IsNullOrEmpty(_email.CCTo))
            {
                oMailItem.CC = _email.CCTo;
            }
            if (!string.IsNullOrEmpty(_email.BCCTo))
            {
                oMailItem.BCC = _email.BCCTo;
            }
            if (_email.Attachments != null && _email.Attachments.Any())
            {
                // The field is split on ';'. Segments that do not name an existing file are
                // skipped without notice, and existing ones are added trimmed.
                var attachments = _email.Attachments.Split(';');
                foreach (var attachment in attachments)
                {
                    if (File.Exists(attachment))
                    {
                        oMailItem.Attachments.Add(attachment.Trim());
                    }
                }
            }
            if (_email.IsHighPriority)
            {
                oMailItem.Importance = OlImportance.olImportanceHigh;
            }
            oMailItem.OriginatorDeliveryReportRequested = _email.RequestDeliveryReceipt;
            oMailItem.ReadReceiptRequested = _email.RequestReadReceipt;
            oMailItem.Subject = _email.Subject;

            // Set the save copy folder for the mail item.
            oMailItem.SaveSentMessageFolder = oFolder;

            oMailItem.HTMLBody = ReturnBodyWithSignature();

            foreach (Microsoft.Office.Interop.Outlook.Account account in app.Session.Accounts)
            {
                if (account.SmtpAddress != null)
                {
                    if (account.SmtpAddress.ToLower().Contains(string.IsNullOrWhiteSpace(SystemGlobals.User.ReturnEmail) ? SystemGlobals.User.EmailLogin.ToLower() : SystemGlobals.User.ReturnEmail.ToLower()))
                    {
                        oMailItem.SendUsingAccount = account;

                        oMailItem.Send();
                        return true;
                    }
                }
                else if (account.DisplayName.ToLower().Contains("google workspace - " + (string.IsNullOrWhiteSpace(SystemGlobals.User.ReturnEmail) ? SystemGlobals.User.EmailLogin.ToLower() : SystemGlobals.User.ReturnEmail.ToLower())))
                {
                    oMailItem.SendUsingAccount = account;

                    oMailItem.Send();
                    return true;
                }
            }
            // No account matched, so the item is discarded unsent and Send returns this false
            // directly.
            return false;
        }

        private void SetupServerInformation(Smtp mailer)
        {
            // OAuth2 sign-in is used when the user has any integration accounts and the text host
            // (an SMS note with text email on) or the email host is the Gmail or Microsoft host;
            // otherwise the stored login and password are used.
            if (_user.IntegrationAccounts != null && _user.IntegrationAccounts.Any() &&
                ((_user.UseTextEmail && _email.Note.NoteType == "SMS" && (_user.TextHostUID == GmailHostUID || _user.TextHostUID == MicrosoftHostUID)) ||
                 _user.EmailHostUID == GmailHostUID || _user.EmailHostUID == MicrosoftHostUID))
            {
                // If the text-host condition below is false but the outer condition held, the
                // email-host branch is taken. For example, an SMS note on a non-OAuth text host
                // still signs in with OAuth2 when the email host is Gmail.
                IOauthAuthenticator auth = null;

                string oAuth2Token = "";

                string host = "";

                // The text host is checked first, so an SMS note with text email on an OAuth text
                // host uses the text account even when the email host is also OAuth.
                if (_user.UseTextEmail && _email.Note.NoteType == "SMS" &&
                    (_user.TextHostUID == GmailHostUID ||
                     _user.TextHostUID == MicrosoftHostUID))
                {
                    host = _user.TextHost.Host;
                    if (_user.TextHostUID == GmailHostUID)
                    {                       
                        auth = new GoogleAuthentication(_user.GmailTextAccount);
                    }
                    else if (_user.TextHostUID == MicrosoftHostUID)
                    {
                        auth = new MicrosoftAuthentication(_user.MicrosoftTextAccount);
                    }
                    // When the token is due, it is refreshed and the new integration account is
                    // written back to the user and saved through the proxy, so later sends reuse
                    // it.
                    if (auth.TimeToRefresh())
                    {                                                                                               
                        auth.Refresh();
                        if (_user.TextHostUID == GmailHostUID)
                        {
                            _user.GmailTextAccount = auth.IntegrationAccount;
                            ProxyManager.ThinDataServiceProxy.SaveIntegrationAccount(_user.GmailTextAccount, true);
                        }
                        else if (_user.TextHostUID == MicrosoftHostUID)
                        {
                            _user.MicrosoftTextAccount = auth.IntegrationAccount;
                            ProxyManager.ThinDataServiceProxy.SaveIntegrationAccount(_user.MicrosoftTextAccount, true);
                        }

                    }

                    // Builds the XOAUTH2 key from the account id and the current access token.
                    oAuth2Token = MailBee.OAuth2.GetXOAuthKeyStatic(auth.IntegrationAccount.AccountId, auth.IntegrationAccount.AccessToken);
                }
                else if(_user.EmailHostUID == GmailHostUID ||
                        _user.EmailHostUID == MicrosoftHostUID)
                {
                    host = _user.EmailHost.Host;

                    if (_user.EmailHostUID == GmailHostUID)
                    {                        
                        auth = new GoogleAuthentication(_user.GmailEmailAccount);
                    }
                    else if (_user.EmailHostUID == MicrosoftHostUID)
                    {
                        auth = new MicrosoftAuthentication(_user.MicrosoftEmailAccount);
                    }                    

                    if(auth.TimeToRefresh())
                    {                    
                        auth.Refresh();                                           
                        if (_user.EmailHostUID == GmailHostUID)
                        { 
                            _user.GmailEmailAccount = auth.IntegrationAccount;
                            ProxyManager.ThinDataServiceProxy.SaveIntegrationAccount(_user.GmailEmailAccount, true);
                        }                            
                        else if (_user.EmailHostUID == MicrosoftHostUID)
                        {
                            _user.MicrosoftEmailAccount = auth.IntegrationAccount;
                            ProxyManager.ThinDataServiceProxy.SaveIntegrationAccount(_user.MicrosoftEmailAccount, true);
                        }                           
                    }
                    oAuth2Token = MailBee.OAuth2.GetXOAuthKeyStatic(auth.IntegrationAccount.AccountId, auth.IntegrationAccount.AccessToken);

                }

                // Only the host name is given; the account name is null, the token takes the
                // password slot, and port and timeout are left to MailBee defaults.
                mailer.SmtpServers.Add(host, null, oAuth2Token, MailBee.AuthenticationMethods.SaslXOAuth2);
            }
            else
            {
                SmtpServer server = new SmtpServer();

                //checking if textEmail and note is sms
                if (_user.UseTextEmail && _email.Note.NoteType == "SMS")
                {
                    server.Name = _user.TextHost.Host;
                    server.Port = _user.TextHost.Port;
                    // Timeout is stored in seconds and MailBee takes milliseconds; for example, 30
                    // becomes 30000.
                    server.Timeout = Convert.ToInt32(_user.TextHost.Timeout) * 1000;
                    server.AccountName = _user.TextLogin;
                    server.Password = _user.TextPassword;
                    // The text host always uses SSL or TLS, while the email host uses it only when
                    // UseTLS is set.
                    server.SslMode = MailBee.Security.SslStartupMode.UseSslOrTls;
                    // When the host is not marked Authenticate, no auth methods are allowed, so
                    // the login and password are not used.
                    server.AuthMethods = _user.TextHost.Authenticate ? MailBee.AuthenticationMethods.All : MailBee.AuthenticationMethods.None;
                }
                else
                {
                    server.Name = _user.EmailHost.Host;
                    server.Port = _user.EmailHost.Port;
                    server.Timeout = Convert.ToInt32(_user.EmailHost.Timeout) * 1000;
                    server.AccountName = _user.EmailLogin;
                    server.Password = _user.EmailPassword;
                    if (_user.EmailHost.UseTLS)
                    {
                        server.SslMode = MailBee.Security.SslStartupMode.UseSslOrTls;
                    }
                    server.AuthMethods = _user.EmailHost.Authenticate ? MailBee.AuthenticationMethods.All : MailBee.AuthenticationMethods.None;
                }

                mailer.SmtpServers.Add(server);
            }            
        }

        private void SetupContentInformation(Smtp mailer)
        {
            //checking if textEmail and note is sms
            if (_user.UseTextEmail && _email.Note.NoteType == "SMS")
            {
                // From and ReplyTo always carry the same address: TextReturnEmail for an SMS with
                // text email, ReturnEmail otherwise.
                mailer.From.AsString = _user.TextReturnEmail;
                mailer.ReplyTo.AsString = _user.TextReturnEmail;
            }
            else
            {
                mailer.From.AsString = _user.ReturnEmail;
                mailer.ReplyTo.AsString = _user.ReturnEmail;
            }
            
            // Recipient strings are passed exactly as stored, including empty or null values.
            mailer.To.AsString = _email.SendTo;
            mailer.Cc.AsString = _email.CCTo;
            mailer.Bcc.AsString = _email.BCCTo;
                        
            mailer.Subject = _email.Subject;
            mailer.BodyHtmlText = ReturnBodyWithSignature();
        }

        /// <summary>
        /// Converts the note's RTF to HTML, adding the signature when EmailSignature is set. Three
        /// empty paragraphs go before the signature. An EML note gets EmailSignature as RTF, and an
        /// SMS note gets TextSignature as plain text. Other note types get the blank paragraphs
        /// only. Because only EmailSignature is tested, an SMS note gets TextSignature only when
        /// EmailSignature is also non-empty.
        /// </summary>
        private string ReturnBodyWithSignature()
        {
            if (string.IsNullOrEmpty(_user.EmailSignature))
            {
                return CustomControls.CustomControlMethods.ConvertRTF(_email.Note.RTF, DevExpress.XtraRichEdit.DocumentFormat.Html);
            }

            var document = new DevExpress.XtraRichEdit.RichEditDocumentServer { RtfText = _email.Note.RTF };
            document.Document.AppendParagraph();
            document.Document.AppendParagraph();
            document.Document.AppendParagraph();

            if (_email.Note.NoteType == "EML")
            {
                document.Document.AppendRtfText(_user.EmailSignature);
            }
            else if (_email.Note.NoteType == "SMS")
            {
                document.Document.AppendText(_user.TextSignature);
            }

            return document.HtmlText;
        }

        private void AddAttachments(Smtp mailer)
        {
            // A null field adds nothing. Segments are checked and added untrimmed, and those that
            // do not name an existing file are skipped.
            if (_email.Attachments == null) return;

            var attachments = _email.Attachments.Split(';');
            foreach (var attachment in attachments)
            {
                if (File.Exists(attachment))
                {
                    mailer.AddAttachment(attachment);
                }
            }
        }

        private void SetupOtherProperties(Smtp mailer)
        {
            if (_email.IsHighPriority)
            {
                mailer.Message.Priority = MailBee.Mime.MailPriority.High;
            }
            // Read and delivery receipts both go to ReturnEmail, even when From was set to
            // TextReturnEmail for an SMS.
            if (_email.RequestReadReceipt)
            {
                mailer.Message.ConfirmRead = _user.ReturnEmail;
            }
            if (_email.RequestDeliveryReceipt)
            {
                mailer.Message.ConfirmReceipt = _user.ReturnEmail;
            }
        }
    }
}
