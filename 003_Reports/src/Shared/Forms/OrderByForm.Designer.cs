namespace Reports.Shared.Forms
{
	partial class OrderByForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.availableListBox = new System.Windows.Forms.ListBox();
			this.orderListBox = new System.Windows.Forms.ListBox();
			this.addButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.upButton = new System.Windows.Forms.Button();
			this.okCancelControl1 = new CustomControls.OkCancelControl();
			this.SuspendLayout();
			// 
			// availableListBox
			// 
			this.availableListBox.DisplayMember = "Description";
			this.availableListBox.Location = new System.Drawing.Point(12, 12);
			this.availableListBox.Name = "availableListBox";
			this.availableListBox.Size = new System.Drawing.Size(200, 260);
			this.availableListBox.TabIndex = 0;
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(220, 80);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(60, 23);
			this.addButton.Text = ">";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Location = new System.Drawing.Point(220, 110);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(60, 23);
			this.removeButton.Text = "<";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// upButton
			// 
			this.upButton.Location = new System.Drawing.Point(220, 140);
			this.upButton.Name = "upButton";
			this.upButton.Size = new System.Drawing.Size(60, 23);
			this.upButton.Text = "Up";
			this.upButton.Click += new System.EventHandler(this.upButton_Click);
			// 
			// orderListBox
			// 
			this.orderListBox.DisplayMember = "Description";
			this.orderListBox.Location = new System.Drawing.Point(288, 12);
			this.orderListBox.Name = "orderListBox";
			this.orderListBox.Size = new System.Drawing.Size(200, 260);
			this.orderListBox.TabIndex = 1;
			// 
			// okCancelControl1
			// 
			this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelControl1.Name = "okCancelControl1";
			this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
			this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
			// 
			// OrderByForm
			// 
			this.ClientSize = new System.Drawing.Size(500, 320);
			this.Controls.Add(this.availableListBox);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.upButton);
			this.Controls.Add(this.orderListBox);
			this.Controls.Add(this.okCancelControl1);
			this.Name = "OrderByForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sort Order";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListBox availableListBox;
		private System.Windows.Forms.ListBox orderListBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button upButton;
		private CustomControls.OkCancelControl okCancelControl1;
	}
}
