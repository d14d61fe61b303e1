// Stand-in for DevExpress: the spell checker's settings per control (kept; there is no dictionary to check with).
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraSpellChecker
{
    public class OptionsSpelling
    {
        public bool IgnoreEmails { get; set; } = true;
        public bool IgnoreUrls { get; set; } = true;
        public bool IgnoreUpperCaseWords { get; set; } = true;
    }

    public partial class SpellChecker
    {
        private readonly Dictionary<Control, bool> _showMenu = new Dictionary<Control, bool>();
        private readonly Dictionary<Control, OptionsSpelling> _options = new Dictionary<Control, OptionsSpelling>();

        public void SetShowSpellCheckMenu(Control control, bool show) => _showMenu[control] = show;

        public bool GetShowSpellCheckMenu(Control control) => _showMenu.TryGetValue(control, out bool show) && show;

        public void SetSpellCheckerOptions(Control control, OptionsSpelling options) => _options[control] = options;

        public OptionsSpelling GetSpellCheckerOptions(Control control) => _options.TryGetValue(control, out OptionsSpelling options) ? options : null;
    }
}
