/*
 * Builds an HTML page for one downloaded policy transaction fetched through the thin data service
 * proxy. BuildHtmlDetails writes a heading, a two-column table through Row, and a policy link when
 * the transaction was matched; an unknown UID yields a not-found page.
 */
using System;
using System.Net;
using System.Text;
using Entities;
using Proxies;

namespace IMSHtml.Classes
{
    /// <summary>
    /// HTML pages built from records rather than from a template.
    /// </summary>
    public static class HtmlMethods
    {
        /// <summary>
        /// The details of a downloaded (AL3) policy transaction: one row per field it carries, and a
        /// link to the policy it was matched to.
        /// </summary>
        public static string BuildHtmlDetails(Guid al3TransactionUID)
        {
            AL3Transaction transaction = ProxyManager.ThinDataServiceProxy.GetAL3Transaction(al3TransactionUID);
            var html = new StringBuilder("<html><body style=\"font-family: Segoe UI, Arial, sans-serif; font-size: 9pt\"><h1 style=\"font-size: 12pt\">Policy Download</h1>");
            // A missing transaction still returns a complete, closed page.
            if (transaction == null)
                return html.Append("<p>The download was not found.</p></body></html>").ToString();

            html.Append("<table>");
            Row(html, "Policy Number", transaction.PolicyNumber);
            Row(html, "Transaction", transaction.TransactionType);
            Row(html, "Insured", transaction.CustomerName);
            // A missing date or premium passes null, which Row writes as an empty cell; premium
            // uses the current culture's currency format.
            Row(html, "Effective", transaction.EffectiveDate.HasValue ? transaction.EffectiveDate.Value.ToString("MM/dd/yyyy") : null);
            Row(html, "Expiration", transaction.ExpirationDate.HasValue ? transaction.ExpirationDate.Value.ToString("MM/dd/yyyy") : null);
            Row(html, "Premium", transaction.Premium.HasValue ? transaction.Premium.Value.ToString("C") : null);
            html.Append("</table>");
            if (transaction.PolicyUID.HasValue)
                html.AppendFormat("<p><a href=\"policy:{0}\">Open the policy</a></p>", transaction.PolicyUID.Value);
            return html.Append("</body></html>").ToString();
        }

        private static void Row(StringBuilder html, string label, string value)
        {
            // Only the value is HTML-encoded, so "A&B" shows as text; labels are inserted as
            // written.
            html.AppendFormat("<tr><td style=\"color: #666; padding-right: 10px\">{0}</td><td>{1}</td></tr>", label, WebUtility.HtmlEncode(value ?? string.Empty));
        }
    }
}
