/*
 * Provides a borderless DevExpress filter control whose filter tree model is a
 * CustomWinFilterTreeNodeModel bound to this control.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using Reports.Classes;
using System.ComponentModel;

namespace Reports.Controls
{
    public class CustomFilterControl : FilterControl
    {
        private IContainer components;

        public CustomFilterControl()
        {
            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

        /// <summary>
        /// The base control gets its tree model from this factory override, and passing this ties
        /// the model to the owning control.
        /// </summary>
        protected override WinFilterTreeNodeModel CreateModel()
        {
            return new CustomWinFilterTreeNodeModel(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
