namespace SoldeLin.Links.Forms
{
	partial class ItemLinkForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.okCancelControl1 = new CustomControls.OkCancelControl();
			this.itemLinkTreeControl1 = new SoldeLin.Links.Controls.ItemLinkTreeControl();
			this.SuspendLayout();
			// 
			// okCancelControl1
			// 
			this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelControl1.Location = new System.Drawing.Point(0, 328);
			this.okCancelControl1.Name = "okCancelControl1";
			this.okCancelControl1.Size = new System.Drawing.Size(524, 41);
			this.okCancelControl1.TabIndex = 1;
			this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
			this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
			// 
			// itemLinkTreeControl1
			// 
			this.itemLinkTreeControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.itemLinkTreeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.itemLinkTreeControl1.Location = new System.Drawing.Point(0, 0);
			this.itemLinkTreeControl1.Name = "itemLinkTreeControl1";
			this.itemLinkTreeControl1.Size = new System.Drawing.Size(524, 328);
			this.itemLinkTreeControl1.TabIndex = 0;
			// 
			// ItemLinkForm
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(524, 369);
			this.Controls.Add(this.itemLinkTreeControl1);
			this.Controls.Add(this.okCancelControl1);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "ItemLinkForm";
			this.Text = "Link IMS Items to Note";
			this.Shown += new System.EventHandler(this.ItemLinkForm_Shown);
			this.ResumeLayout(false);

		}

		#endregion

		private CustomControls.OkCancelControl okCancelControl1;
		private Controls.ItemLinkTreeControl itemLinkTreeControl1;
	}
}
