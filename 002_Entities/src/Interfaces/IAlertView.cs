using System;

namespace Entities.Interfaces
{
    /// <summary>
    /// One alert as a summary lists it: what it is, when, and the link code that opens it.
    /// </summary>
    public interface IAlertView
    {
        string Type { get; }

        DateTime Date { get; }

        string HtmlActionCode { get; }

        string DateFormatted { get; }

        string TypeDescription { get; }

        string Description { get; }
    }
}
