namespace Entities.Constants
{
    /// <summary>
    /// What is done with an X-date: the actions of the X-date grid (Quote, Renew, Complete,
    /// Cancel) and the activities that ask for a date (QuoteActivity, NewBusinessActivity).
    /// </summary>
    public enum ExDateAction
    {
        Quote,
        Renew,
        Complete,
        Cancel,
        QuoteActivity,
        NewBusinessActivity
    }
}
