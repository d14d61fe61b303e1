// Stands in for MailBee.NET (SMTP): the enumerations the program names.
namespace MailBee
{
    public enum TopLevelProtocolType
    {
        Smtp,
        Pop3,
        Imap
    }

    [System.Flags]
    public enum AuthenticationMethods
    {
        None = 0,
        Regular = 1,
        SaslXOAuth2 = 2,
        All = Regular | SaslXOAuth2
    }
}

namespace MailBee.Security
{
    public enum SslStartupMode
    {
        Manual,
        OnConnect,
        UseStartTls,
        UseSslOrTls
    }
}

namespace MailBee.Mime
{
    public enum MailPriority
    {
        None,
        Lowest,
        Low,
        Normal,
        High,
        Highest
    }
}

namespace MailBee.SmtpMail
{
    /// <summary>
    /// The outcome of a send; the default value (Success) means no error.
    /// </summary>
    public enum TestSendResult
    {
        Success,
        Unknown,
        Unauthorized,
        UnexpectedError,
        SmtpServerName,
        SmtpServerNameInvalid,
        SmtpServerPort,
        SmtpServerAddress,
        SmtpSenderAddress,
        SmtpSenderBadPermissions,
        SmtpRecipientAddress,
        SmtpRecipientsAll,
        SmtpUserNameEmpty,
        SmtpNoSupportedLoginMethods,
        SmtpLoginMethod,
        SmtpLoginCredentials,
        SmtpTransmissionFailed,
        Pop3NegativeResponse,
        Pop3ServerAddress,
        ImapServerAddress,
        ImapServerName
    }
}
