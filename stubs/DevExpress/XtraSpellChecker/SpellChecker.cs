// Stand-in for DevExpress: the spell checker component (no dictionary; it finds no errors).
using System.ComponentModel;

namespace DevExpress.XtraSpellChecker
{
    public partial class SpellChecker : Component
    {
        public SpellChecker() { }

        public SpellChecker(IContainer container)
        {
            container?.Add(this);
        }
    }
}
