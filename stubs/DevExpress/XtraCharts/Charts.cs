// Stand-in for DevExpress: chart series (pie) with their points, labels and titles, as report charts render them.
using System.Collections.Generic;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType
    {
        Pie,
        Bar,
        Line
    }

    public enum PieSeriesLabelPosition
    {
        Inside,
        Outside,
        TwoColumns
    }

    public enum ResolveOverlappingMode
    {
        None,
        Default
    }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, object[] values)
        {
            Argument = argument;
            Values = values;
        }

        public object Argument { get; private set; }

        public object[] Values { get; private set; }
    }

    public class SeriesLabelBase
    {
        public string TextPattern { get; set; }
    }

    public class PieSeriesLabel : SeriesLabelBase
    {
        public PieSeriesLabelPosition Position { get; set; }

        public ResolveOverlappingMode ResolveOverlappingMode { get; set; }
    }

    public class SeriesTitle
    {
        public string Text { get; set; }
    }

    public class SeriesViewBase
    {
        public List<SeriesTitle> Titles { get; } = new List<SeriesTitle>();
    }

    public class PieSeriesView : SeriesViewBase
    {
    }

    public class Series
    {
        public Series(string name, ViewType viewType)
        {
            Name = name;
            // Any view type but Pie gets the plain base label and view here, whereas DevExpress
            // creates a label and view matched to the type, such as a bar view for a Bar series.
            Label = viewType == ViewType.Pie ? new PieSeriesLabel() : new SeriesLabelBase();
            View = viewType == ViewType.Pie ? new PieSeriesView() : new SeriesViewBase();
        }

        public string Name { get; private set; }

        public List<SeriesPoint> Points { get; } = new List<SeriesPoint>();

        public SeriesLabelBase Label { get; private set; }

        public SeriesViewBase View { get; private set; }
    }

    public class SeriesCollection : List<Series>
    {
    }

    public class Legend
    {
        public DefaultBoolean Visibility { get; set; }
    }
}
