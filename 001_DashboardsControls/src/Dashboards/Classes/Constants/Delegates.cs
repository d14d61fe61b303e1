using System;
using Dashboards.Controls.Base;

namespace Dashboards.Classes.Constants
{
    /// <summary>A tile starts refreshing.</summary>
    public delegate void DocumentStateChangedDelegate(string code);

    /// <summary>A tile finished refreshing; value is its count or caption (null for none).</summary>
    public delegate void DocumentUpdateCaptionDelegate(string code, object value);

    /// <summary>A tile was double-clicked and asks to be shown in full.</summary>
    public delegate void PreviewDoubleClickedDelegate(string code);

    /// <summary>A full view's filters changed.</summary>
    public delegate void FilterUpdatedDelegate(BaseMaximizedControl sender);

    /// <summary>The Refresh button of a full view; onClick is true for a click.</summary>
    public delegate void RefreshDataDelegate(bool onClick);

    /// <summary>A record was changed from a full view.</summary>
    public delegate void ObjectRefreshDelegate(object value = null);

    /// <summary>Pop out, back and close of a full view.</summary>
    public delegate void MaxControlDelegate(BaseMaximizedControl sender);

    /// <summary>The time a full view was last refreshed.</summary>
    public delegate void RefreshTimeChangedDelegate(DateTime time);
}
