// Stand-in for the host editor's framework (TELTATRO.AppKit): dialog pages and the output control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using TELTATRO.CatapultMdiEditorApi;
using TELTATRO.XmlKit;

namespace TELTATRO.AppKit
{
	/// <summary>
	/// A dialog page; <see cref="Caller"/> is the editor that hosts it.
	/// </summary>
	public class Dialog : Form
	{
		public object Caller { get; set; }
		public bool PreviewMode { get; set; }

		/// <summary>
		/// The host's part: sets the localized texts, then initialises the page.
		/// </summary>
		public void Initialize()
		{
			InitLocalizedStrings();
			OnDialogInit(EventArgs.Empty);
		}

		public virtual void InitLocalizedStrings() {}
		protected virtual void OnDialogInit(EventArgs e) {}
		protected virtual void OnDialogVisible(EventArgs e) {}
		protected virtual void OnAcceptInput(EventArgs e) {}
		protected virtual void OnValidateInput(CancelEventArgs e) {}
		protected virtual bool OnControlClicked(Control c) { return false; }
		protected virtual void OnSelectedIndexChanged(Control c) {}
		protected virtual void OnUpdateUI(Control c) {}
		public virtual bool OnCommand(CommandContext cc) { return false; }
	}

	public enum OutputControlMode { System3 }

	/// <summary>
	/// The output of a log file in three pages: 0 Output, 1 Warnings, 2 Errors.
	/// </summary>
	public class VirtualizedOutputTabControl : TabControl
	{
		readonly TextBox mOutput = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

		public VirtualizedOutputTabControl()
		{
			TabPages.Add("Output");
			TabPages[0].Controls.Add(mOutput);
			TabPages.Add(new VirtualizedOutputTabPage("Warnings"));
			TabPages.Add(new VirtualizedOutputTabPage("Errors"));
		}

		public TabPage WarningPage { get { return TabPages[1]; } }
		public TabPage ErrorPage { get { return TabPages[2]; } }

		public void LoadFromFile(LogFile logFile)
		{
			mOutput.Lines = logFile.Warnings.Concat(logFile.LogEntries).Select(i => i.File + ": " + i.Message).ToArray();
			((VirtualizedOutputTabPage)WarningPage).Fill(logFile.Warnings);
			((VirtualizedOutputTabPage)ErrorPage).Fill(logFile.LogEntries);
		}

		/// <summary>
		/// The stand-in shows the output in its one mode.
		/// </summary>
		public void SetOutputMode(OutputControlMode mode) {}
	}

	/// <summary>
	/// A page of the output control with a read-only grid of Message and File.
	/// </summary>
	public class VirtualizedOutputTabPage : TabPage
	{
		public VirtualizedOutputTabPage(string text) : base(text)
		{
			DataGridView = new CustomDataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
			DataGridView.Columns.Add("Message", "Message");
			DataGridView.Columns.Add("File", "File");
			Controls.Add(DataGridView);
		}

		public DataGridView DataGridView { get; }

		internal void Fill(List<LogItem> items)
		{
			DataGridView.Rows.Clear();
			foreach (LogItem item in items)
			{
				DataGridView.Rows.Add(item.Message, item.File);
			}
		}
	}

	/// <summary>
	/// A grid that asks for a new context menu on a right click on a row.
	/// </summary>
	public class CustomDataGridView : DataGridView
	{
		public event EventHandler RenewContextMenu;

		protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
			{
				ClearSelection();
				Rows[e.RowIndex].Selected = true;
				RenewContextMenu?.Invoke(this, EventArgs.Empty);
			}
			base.OnCellMouseDown(e);
		}
	}
}
