namespace TELTATRO.LogFileViewerKit
{
	partial class BasicDialogPage
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private TELTATRO.AppKit.VirtualizedOutputTabControl mOutput;
		private System.Windows.Forms.Label label112;
		private System.Windows.Forms.TextBox mDescription;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox mDate;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
	    {
			this.mOutput = new TELTATRO.AppKit.VirtualizedOutputTabControl();
			this.label112 = new System.Windows.Forms.Label();
			this.mDescription = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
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
			// label112
			// 
			this.label112.AutoSize = true;
			this.label112.Location = new System.Drawing.Point(13, 13);
			this.label112.Name = "label112";
			this.label112.Size = new System.Drawing.Size(63, 13);
			this.label112.TabIndex = 1;
			this.label112.Text = "Description:";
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
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 43);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Date:";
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
			this.Controls.Add(this.label1);
			this.Controls.Add(this.mDescription);
			this.Controls.Add(this.label112);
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
