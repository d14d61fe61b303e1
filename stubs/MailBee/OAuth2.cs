// Stands in for MailBee.NET (SMTP): the XOAUTH2 key builder.
using System;
using System.Text;

namespace MailBee
{
    public class OAuth2
    {
        /// <summary>
        /// The SASL XOAUTH2 string: "user=...^Aauth=Bearer ...^A^A", base64-encoded.
        /// </summary>
        public static string GetXOAuthKeyStatic(string userId, string accessToken)
        {
            return Convert.ToBase64String(Encoding.ASCII.GetBytes("user=" + userId + "\x01auth=Bearer " + accessToken + "\x01\x01"));
        }
    }
}
