// Stand-in for DevExpress: the LayoutControl members the report filter panels set (focus and customization options, a group's text
// options, the layout as the style controller of its editors).
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize }

    public partial class OptionsFocus
    {
        public bool EnableAutoTabOrder { get; set; } = true;
    }

    public partial class OptionsItemTextGroup
    {
        public int TextToControlDistance { get; set; } = 5;
        public TextAlignModeGroup TextAlignMode { get; set; }
    }

    public partial class LayoutControl
    {
        private StyleController _styleController;

        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();

        public bool AllowCustomization { get; set; } = true;

        /// <summary>
        /// Editors placed on a layout take the layout as their style controller: they share one
        /// set of appearances, the layout's.
        /// </summary>
        public static implicit operator StyleController(LayoutControl layout)
        {
            if (layout == null)
                return null;
            return layout._styleController ?? (layout._styleController = new StyleController());
        }
    }

    public partial class LayoutGroup
    {
        public OptionsItemTextGroup OptionsItemText { get; } = new OptionsItemTextGroup();
    }
}
