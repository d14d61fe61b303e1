// Stand-in for DevExpress: report controls and bands (XRLabel, XRChart, DetailBand, ...), each rendered as its text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public delegate void PreviewMouseEventHandler(object sender, PreviewMouseEventArgs e);

    /// <summary>A click on a control in the preview.</summary>
    public class PreviewMouseEventArgs : EventArgs
    {
    }

    public class XRControlCollection : List<XRControl>
    {
        public void AddRange(XRControl[] controls)
        {
            base.AddRange(controls);
        }
    }

    /// <summary>A report control: its text, look and the BeforePrint raised as it is rendered.</summary>
    public class XRControl : Component
    {
        public event PrintEventHandler BeforePrint;
        public event PreviewMouseEventHandler PreviewClick;

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public BorderSide Borders { get; set; }
        public string NavigateUrl { get; set; }
        public string StyleName { get; set; }
        public bool Visible { get; set; } = true;
        public PointF LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public float HeightF { get; set; }
        public XRControlCollection Controls { get; } = new XRControlCollection();

        /// <summary>Raises BeforePrint, as the report does just before rendering the control.</summary>
        public void OnBeforePrint()
        {
            BeforePrint?.Invoke(this, new PrintEventArgs());
            foreach (var control in Controls)
                control.OnBeforePrint();
        }

        /// <summary>Raises PreviewClick, as a click on the control in the preview does.</summary>
        public void PerformPreviewClick()
        {
            PreviewClick?.Invoke(this, new PreviewMouseEventArgs());
        }

        /// <summary>The control's rendered text lines.</summary>
        public virtual IEnumerable<string> Render()
        {
            if (!Visible)
                yield break;
            if (!string.IsNullOrEmpty(Text))
                yield return Text;
        }
    }

    public class XRLabel : XRControl
    {
    }

    public class XRChart : XRControl
    {
        public DevExpress.XtraCharts.SeriesCollection Series { get; } = new DevExpress.XtraCharts.SeriesCollection();

        public DevExpress.XtraCharts.Legend Legend { get; } = new DevExpress.XtraCharts.Legend();

        public override IEnumerable<string> Render()
        {
            if (!Visible)
                yield break;
            foreach (var series in Series)
            {
                var view = series.View;
                if (view != null && view.Titles.Count > 0)
                    yield return view.Titles[0].Text;
                foreach (var point in series.Points)
                    yield return point.Argument + ": " + string.Join(", ", point.Values.Select(v => Convert.ToString(v)));
            }
        }
    }

    /// <summary>A band: its controls render one line after another, in the band's order.</summary>
    public class Band : XRControl
    {
        public override IEnumerable<string> Render()
        {
            if (!Visible)
                yield break;
            var lines = new List<string>();
            foreach (var control in Controls.OrderBy(c => c.LocationFloat.Y).ThenBy(c => c.LocationFloat.X))
            {
                var texts = control.Render().ToList();
                if (texts.Count == 0)
                    continue;
                // Controls on the same row are written side by side.
                if (lines.Count > 0 && control is XRLabel && lines.Count > 0 && _lastRowY == control.LocationFloat.Y)
                    lines[lines.Count - 1] += "  " + string.Join(" ", texts);
                else
                    lines.AddRange(texts);
                _lastRowY = control.LocationFloat.Y;
            }
            foreach (var line in lines)
                yield return line;
        }

        private float _lastRowY = float.NaN;
    }

    public class DetailBand : Band { }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }

    public class BandCollection : List<Band>
    {
        public void AddRange(Band[] bands)
        {
            base.AddRange(bands);
        }
    }

    /// <summary>A named look that report controls take by StyleName.</summary>
    public class XRControlStyle : Component
    {
        public string Name { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public BorderSide Borders { get; set; }
    }

    public class XRControlStyleSheet : List<XRControlStyle>
    {
        public void AddRange(XRControlStyle[] styles)
        {
            base.AddRange(styles);
        }
    }

    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        /// <summary>The parameter of that name, added when the report has none yet.</summary>
        public Parameter this[string name]
        {
            get
            {
                var parameter = this.FirstOrDefault(p => p.Name == name);
                if (parameter == null)
                    Add(parameter = new Parameter { Name = name });
                return parameter;
            }
        }
    }
}
