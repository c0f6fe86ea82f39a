namespace TELTATRO.LogFileViewerKit
{
	partial class BasicDialogPage
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private TELTATRO.AppKit.VirtualizedOutputTabControl mOutput;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox mDescription;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.TextBox mDate;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
	    {
			this.mOutput = new TELTATRO.AppKit.VirtualizedOutputTabControl();
			this.labelDescription = new System.Windows.Forms.Label();
			this.mDescription = new System.Windows.Forms.TextBox();
			this.labelDate = new System.Windows.Forms.Label();
			this.mDate = new System.Windows.Forms.TextBox();
			
			this.SuspendLayout();
			// 
			// mOutput
			// 
			this.mOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mOutput.Location = new System.Drawing.Point(12, 76);
			this.mOutput.Name = "mOutput";
			this.mOutput.SelectedIndex = 0;
			this.mOutput.Size = new System.Drawing.Size(384, 140);
			this.mOutput.TabIndex = 0;
			// 
			// labelDescription
			// 
			this.labelDescription.AutoSize = true;
			this.labelDescription.Location = new System.Drawing.Point(13, 13);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(63, 13);
			this.labelDescription.TabIndex = 1;
			this.labelDescription.Text = "Description:";
			// 
			// mDescription
			// 
			this.mDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mDescription.Location = new System.Drawing.Point(94, 10);
			this.mDescription.Name = "mDescription";
			this.mDescription.ReadOnly = true;
			this.mDescription.Size = new System.Drawing.Size(298, 20);
			this.mDescription.TabIndex = 2;
			// 
			// labelDate
			// 
			this.labelDate.AutoSize = true;
			this.labelDate.Location = new System.Drawing.Point(13, 43);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(33, 13);
			this.labelDate.TabIndex = 3;
			this.labelDate.Text = "Date:";
			// 
			// mDate
			// 
			this.mDate.Location = new System.Drawing.Point(94, 40);
			this.mDate.Name = "mDate";
			this.mDate.ReadOnly = true;
			this.mDate.Size = new System.Drawing.Size(154, 20);
			this.mDate.TabIndex = 4;
			// 
			// BasicDialogPage
			// 
			this.ClientSize = new System.Drawing.Size(408, 228);
			this.Controls.Add(this.mDate);
			this.Controls.Add(this.labelDate);
			this.Controls.Add(this.mDescription);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.mOutput);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(280, 251);
			this.Name = "BasicDialogPage";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "General";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
