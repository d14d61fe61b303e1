// Stands in for MailBee.NET (SMTP): the exceptions a send can throw.
using System;

namespace MailBee
{
    public class MailBeeException : Exception
    {
        public MailBeeException(string message) : base(message) { }
    }

    public class MailBeeInvalidArgumentException : MailBeeException
    {
        public MailBeeInvalidArgumentException(int errorCode, string message) : base(message) { ErrorCode = errorCode; }

        public int ErrorCode { get; private set; }
    }

    public class MailBeeLoginNoCredentialsException : MailBeeException
    {
        public MailBeeLoginNoCredentialsException(string message) : base(message) { }
    }

    public class MailBeeLoginNoSupportedMethodsException : MailBeeException
    {
        public MailBeeLoginNoSupportedMethodsException(string message) : base(message) { }
    }

    public class MailBeeConnectionException : MailBeeException
    {
        public MailBeeConnectionException(TopLevelProtocolType protocol, string message) : base(message) { Protocol = protocol; }

        public TopLevelProtocolType Protocol { get; private set; }
    }

    public class MailBeeGetRemoteHostNameException : MailBeeException
    {
        public MailBeeGetRemoteHostNameException(TopLevelProtocolType protocol, string message) : base(message) { HostProtocol = protocol; }

        public TopLevelProtocolType HostProtocol { get; private set; }
    }
}

namespace MailBee.SmtpMail
{
    public class MailBeeSmtpRefusedSenderException : MailBeeException
    {
        public MailBeeSmtpRefusedSenderException(string message) : base(message) { }
    }

    public class MailBeeSmtpRefusedRecipientException : MailBeeException
    {
        public MailBeeSmtpRefusedRecipientException(string message) : base(message) { }
    }

    public class MailBeeSmtpNoAcceptedRecipientsException : MailBeeException
    {
        public MailBeeSmtpNoAcceptedRecipientsException(string message) : base(message) { }
    }

    public class MailBeeSmtpLoginBadMethodException : MailBeeException
    {
        public MailBeeSmtpLoginBadMethodException(string message) : base(message) { }
    }

    public class MailBeeSmtpLoginBadCredentialsException : MailBeeException
    {
        public MailBeeSmtpLoginBadCredentialsException(string message) : base(message) { }
    }

    public class MailBeeSmtpNegativeResponseException : MailBeeException
    {
        public MailBeeSmtpNegativeResponseException(string message) : base(message) { }
    }
}

namespace MailBee.Pop3Mail
{
    public class MailBeePop3LoginBadCredentialsException : MailBeeException
    {
        public MailBeePop3LoginBadCredentialsException(string message) : base(message) { }
    }

    public class MailBeePop3NegativeResponseException : MailBeeException
    {
        public MailBeePop3NegativeResponseException(string message) : base(message) { }
    }
}

namespace MailBee.DnsMX
{
    public class MailBeeDnsNameErrorException : MailBeeException
    {
        public MailBeeDnsNameErrorException(string message) : base(message) { }
    }

    public class MailBeeDnsProtocolException : MailBeeException
    {
        public MailBeeDnsProtocolException(string message) : base(message) { }
    }
}
