/*
 * Returns the summary display templates as strings, building them fresh on each call. Every full
 * page puts the shared Style block inside its head, so a change to Style reaches all five pages.
 * The X-date and policy pages hold Classes.Constants.EntityInsertTag where the customer heading
 * belongs, so the header fragment must be put at that tag for a customer name to appear. Some
 * placeholders use dotted names such as EntitySummaryView.DisplayName or ContactSummaryView.Email,
 * and these must be filled exactly as written.
 */
namespace IMSHtml
{
    /// <summary>
    /// The HTML templates of the summary displays, filled by Controls.HtmlControl: {{Name}} is a
    /// property of the displayed record (encoded), {{{Name}}} one that already holds HTML. Links
    /// are written code:value (email:, sms:, ringout:, entity:, policy:, exdate:, nav:...) and handled by the
    /// display that shows them.
    /// </summary>
    public static class ResourceAccessor
    {
        /// <summary>
        /// Shared CSS placed in the head of every full page. td.label gives the left column of each
        /// label/value table its grey, unwrapped, top-aligned look.
        /// </summary>
        private const string Style = @"<style>
body { font-family: Segoe UI, Arial, sans-serif; font-size: 9pt; margin: 6px; }
h1 { font-size: 12pt; margin: 0 0 6px 0; }
h2 { font-size: 10pt; margin: 10px 0 4px 0; border-bottom: 1px solid #ccc; }
td.label { color: #666; padding-right: 10px; white-space: nowrap; vertical-align: top; }
table.list { border-collapse: collapse; }
table.list th, table.list td { border: 1px solid #ddd; padding: 2px 6px; text-align: left; }
</style>";

        /// <summary>
        /// Contact page. Each phone links as ringout:, except the mobile, which links as sms:, and
        /// the fax, which has no link. A link's value is the same placeholder as its text, so an
        /// empty number leaves a bare code such as ringout: with no visible text.
        /// </summary>
        public static string ContactHTML()
        {
            // The mailing address is built from the Billing fields and the physical address from
            // the Location fields. When Street2, City or State is empty, the line still keeps its
            // space and comma.
            return @"<html><head>" + Style + @"</head><body>
<h1>{{FormattedSalutation}} {{NameFormatted}}</h1>
<table>
<tr><td class=""label"">Customer</td><td><a href=""entity:{{EntityUID}}"">{{EntitySummaryView.DisplayName}}</a></td></tr>
<tr><td class=""label"">Email</td><td><a href=""email:{{Email}}"">{{Email}}</a></td></tr>
<tr><td class=""label"">Primary Phone</td><td><a href=""ringout:{{PrimaryPhoneNumber}}"">{{PrimaryPhoneNumber}}</a></td></tr>
<tr><td class=""label"">Residential</td><td><a href=""ringout:{{ResidentialPhoneNumber}}"">{{ResidentialPhoneNumber}}</a></td></tr>
<tr><td class=""label"">Business</td><td><a href=""ringout:{{BusinessPhoneNumber}}"">{{BusinessPhoneNumber}}</a></td></tr>
<tr><td class=""label"">Mobile</td><td><a href=""sms:{{MobilePhoneNumber}}"">{{MobilePhoneNumber}}</a></td></tr>
<tr><td class=""label"">Fax</td><td>{{FaxPhoneNumber}}</td></tr>
<tr><td class=""label"">Mailing Address</td><td>{{BillingStreet1}} {{BillingStreet2}}<br>{{BillingCity}}, {{BillingState}} {{BillingZip}}</td></tr>
<tr><td class=""label"">Physical Address</td><td>{{LocationStreet1}} {{LocationStreet2}}<br>{{LocationCity}}, {{LocationState}} {{LocationZip}}</td></tr>
</table>
</body></html>";
        }

        /// <summary>
        /// The info tab of an agency record (an EntitySummaryView): its name, agency, primary contact and comments.
        /// </summary>
        public static string AgencyRecordHTML()
        {
            // FormattedTags is the only triple-braced placeholder here, so it goes in unencoded.
            // The email and address come from the linked ContactSummaryView, while the phone is
            // the record's own PrimaryPhoneNumber.
            return @"<html><head>" + Style + @"</head><body>
<h1>{{DisplayName}}</h1>
<table>
<tr><td class=""label"">Short Name</td><td>{{ShortName}}</td></tr>
<tr><td class=""label"">Status</td><td>{{ActiveStatus}} {{FormattedInactiveDate}} {{InactiveReason}}</td></tr>
<tr><td class=""label"">Agency</td><td>{{AgencyDisplayName}}</td></tr>
<tr><td class=""label"">Contact</td><td>{{FormattedSalutation}} {{PrimaryContactNameFormatted}}</td></tr>
<tr><td class=""label"">Phone</td><td><a href=""ringout:{{PrimaryPhoneNumber}}"">{{PrimaryPhoneNumber}}</a></td></tr>
<tr><td class=""label"">Email</td><td><a href=""email:{{ContactSummaryView.Email}}"">{{ContactSummaryView.Email}}</a></td></tr>
<tr><td class=""label"">Address</td><td>{{ContactSummaryView.LocationStreet1}}<br>{{ContactSummaryView.LocationCity}}, {{ContactSummaryView.LocationState}} {{ContactSummaryView.LocationZip}}</td></tr>
<tr><td class=""label"">Tags</td><td>{{{FormattedTags}}}</td></tr>
</table>
<h2>Comments</h2>
<p>{{Comments}}</p>
</body></html>";
        }

        /// <summary>
        /// A commission sheet: the header fields, then an Entries section whose content is the
        /// single CommissionEntries value.
        /// </summary>
        public static string CommissionHTML()
        {
            return @"<html><head>" + Style + @"</head><body>
<h1>Commission Sheet</h1>
<table>
<tr><td class=""label"">Carrier</td><td>{{CarrierName}}</td></tr>
<tr><td class=""label"">Transaction Date</td><td>{{TransactionDate}}</td></tr>
<tr><td class=""label"">Description</td><td>{{Description}}</td></tr>
<tr><td class=""label"">Paid</td><td>{{Paid}}</td></tr>
<tr><td class=""label"">Total</td><td>{{TotalAmount}}</td></tr>
</table>
<h2>Entries</h2>
{{CommissionEntries}}
</body></html>";
        }

        /// <summary>
        /// The customer header that the policy and X-date displays put at their EntityInsertTag.
        /// </summary>
        public static string EntityInfoHeaderHTML()
        {
            // This is a fragment, not a page, and has no html, head or Style, because it sits
            // inside another template's body. The customer name links as entity: with CustomerUID.
            return @"<h1><a href=""entity:{{CustomerUID}}"">{{CustomerName}}</a></h1>";
        }

        /// <summary>
        /// The body starts with EntityInsertTag in the customer header's place, followed by the
        /// X-date fields. Unlike PolicyHTML, it carries no policy: link.
        /// </summary>
        public static string ExDateHTML()
        {
            return @"<html><head>" + Style + @"</head><body>
" + Classes.Constants.EntityInsertTag + @"
<h2>X-Date</h2>
<table>
<tr><td class=""label"">Line</td><td>{{PolicyLine}}</td></tr>
<tr><td class=""label"">Carrier</td><td>{{CarrierName}}</td></tr>
<tr><td class=""label"">X-Date</td><td>{{ExDate}}</td></tr>
<tr><td class=""label"">Premium</td><td>{{Premium}}</td></tr>
<tr><td class=""label"">Producer</td><td>{{ProducerName}}</td></tr>
<tr><td class=""label"">Comments</td><td>{{Comments}}</td></tr>
</table>
</body></html>";
        }

        /// <summary>
        /// The policy heading links as policy: with the record's UID, so a click names the policy
        /// by its key and not by the shown PolicyNumber.
        /// </summary>
        public static string PolicyHTML()
        {
            return @"<html><head>" + Style + @"</head><body>
" + Classes.Constants.EntityInsertTag + @"
<h2>Policy <a href=""policy:{{UID}}"">{{PolicyNumber}}</a></h2>
<table>
<tr><td class=""label"">Line</td><td>{{PolicyLine}}</td></tr>
<tr><td class=""label"">Carrier</td><td>{{CarrierName}}</td></tr>
<tr><td class=""label"">Effective</td><td>{{EffectiveDate}}</td></tr>
<tr><td class=""label"">Expiration</td><td>{{ExpirationDate}}</td></tr>
<tr><td class=""label"">Status</td><td>{{Status}}</td></tr>
<tr><td class=""label"">Premium</td><td>{{Premium}}</td></tr>
<tr><td class=""label"">Producer</td><td>{{ProducerName}}</td></tr>
</table>
</body></html>";
        }
    }
}
