using System;
using Common.Constants;

namespace Raters.Classes
{
    /// <summary>
    /// What the comparative rater window starts from: the customer (and policy) quoted, the line
    /// and the state rated in, and the quote when one exists.
    /// </summary>
    public class XanaRateData
    {
        public Guid CustomerUID { get; set; }
        public Guid? PolicyUID { get; set; }
        public Guid? QuoteUID { get; set; }
        public Guid Applicant { get; set; }
        public Guid CoApplicant { get; set; }
        public int ITCQuoteNumber { get; set; }
        public string InsuranceLine { get; set; }
        public string RatingState { get; set; }
        public RefreshCallbackDelegate RefreshMethod { get; set; }
    }
}
