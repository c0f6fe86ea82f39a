/*
 * Shows a log file's description, date and output in a dialog page, taking the log file from the
 * LogFileViewer editor that CommandRouter finds for this page's Caller. When the page is
 * initialised outside preview mode, it fills the read-only fields and the tabbed output control
 * and picks a starting tab. It also hooks the warning and error grids so each rebuilt context menu
 * offers an open-file command bound to that grid. That command comes back through OnCommand, which
 * either updates its enabled state or opens the file named in the selected row. Most other
 * overrides simply defer to Dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using TELTATRO.CoreKit;
using TELTATRO.XmlKit;
using TELTATRO.AppKit;
using TELTATRO.CatapultMdiEditorApi;

namespace TELTATRO.LogFileViewerKit
{
	/// <summary>
	/// Dialog page showing the general information and the output of a log file.
	/// </summary>
	public partial class BasicDialogPage : Dialog
	{
		public LogFileViewer Editor
		{
			// The result is null when the found editor is not a LogFileViewer, and OnDialogInit
			// dereferences it without a check.
			get { return CommandRouter.FindEditor(this.Caller) as LogFileViewer; }
		}

		public BasicDialogPage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public override void InitLocalizedStrings()
		{
			base.InitLocalizedStrings();

			// Label texts:
			labelDescription.Text = StringResources.Get(1, "Description:");
			labelDate.Text = StringResources.Get(2, "Date:");

			// Controls Text and Tab:
			this.Text = StringResources.Get(3, "General");
		}
		/// <summary>
		/// Called when OK button is clicked.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnAcceptInput(EventArgs e)
		{
			base.OnAcceptInput(e);
		}
		protected override bool OnControlClicked(Control c)
		{
			return base.OnControlClicked(c);
		}
		protected override void OnSelectedIndexChanged(Control c)
		{
			base.OnSelectedIndexChanged(c);
		}
		protected override void OnDialogInit(EventArgs e)
		{
			base.OnDialogInit(e);

			// In preview mode there is no editor or log file to read, so all fields stay empty.
			if (!this.PreviewMode)
			{
				LogFile logFile = this.Editor.LogFile;

				mDescription.Text = logFile.Description;
				mDate.Text = logFile.Date.ToString();
				mOutput.LoadFromFile(logFile);
				mOutput.SetOutputMode(OutputControlMode.System3);
				// The pattern match skips hooking when the grid is not a CustomDataGridView, so
				// that grid gets no custom context menu.
				if (((VirtualizedOutputTabPage)mOutput.WarningPage).DataGridView is CustomDataGridView warningGrid)
				{
					warningGrid.RenewContextMenu += this.WarningGridRenewContextMenu;
				}
				if (((VirtualizedOutputTabPage)mOutput.ErrorPage).DataGridView is CustomDataGridView errorGrid)
				{
					errorGrid.RenewContextMenu += this.ErrorGridRenewContextMenu;
				}
				// Tab choice: any log entries select tab 2; otherwise a FileProtocol above 1 with
				// warnings selects tab 1; otherwise tab 0. For example, no entries, protocol 2 and
				// 3 warnings gives tab 1, while protocol 1 with warnings gives tab 0.
				if (logFile.LogEntries.Count > 0)
				{
					mOutput.SelectTab(2);
				}
				else if (logFile.FileProtocol > 1
					&& logFile.Warnings.Count > 0)
				{
					mOutput.SelectTab(1);
				}
				else
				{
					mOutput.SelectTab(0);
				}
			}
		}
		protected override void OnDialogVisible(EventArgs e)
		{
			base.OnDialogVisible(e);
		}
		protected override void OnUpdateUI(Control c)
		{
			base.OnUpdateUI(c);
		}
		protected override void OnValidateInput(CancelEventArgs e)
		{
			base.OnValidateInput(e);
		}
		/// <summary>
		/// Only FileOpenFileWarningCommand is intercepted here; every other command goes to the
		/// base dialog.
		/// </summary>
		public override bool OnCommand(CommandContext cc)
		{
			if (cc.Command is FileOpenFileWarningCommand)
			{
				return OnFileOpenFileWarningCommand(cc);
			}
			return base.OnCommand(cc);
		}
		/// <summary>
		/// Notifier that a new context menu is to be constructed for <paramref name="sender"/>.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void WarningGridRenewContextMenu(Object sender, EventArgs e)
		{
			CustomDataGridView dataGridView = sender as CustomDataGridView;
			if (dataGridView == null)
			{
				return;
			}
			// A fresh menu replaces the grid's previous one on every event, and the command keeps
			// the grid so that the selection is read from the grid that raised it.
			ContextMenuStrip contextMenuStrip = Command.NewContextMenuStrip(this);
			new FileOpenFileWarningCommand(dataGridView).AddTo(this, contextMenuStrip);
			dataGridView.ContextMenuStrip = contextMenuStrip;
		}
		/// <summary>
		/// Notifier that a new context menu is to be constructed for <paramref name="sender"/>.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ErrorGridRenewContextMenu(Object sender, EventArgs e)
		{
			CustomDataGridView dataGridView = sender as CustomDataGridView;
			if (dataGridView == null)
			{
				return;
			}
			ContextMenuStrip contextMenuStrip = Command.NewContextMenuStrip(this);
			// The error grid gets the same open-file command, but it is bound to the error grid,
			// not the warning grid.
			new FileOpenFileWarningCommand(dataGridView).AddTo(this, contextMenuStrip);
			dataGridView.ContextMenuStrip = contextMenuStrip;
		}
		/// <summary>
		/// During the update pass this enables only when the warning-page grid exists and has a
		/// selected row.
		/// </summary>
		bool OnFileIgnoreWarningCommand(CommandContext cc)
		{
			DataGridView grid = ((VirtualizedOutputTabPage)mOutput.WarningPage).DataGridView;
			if (cc.InUpdate)
			{
				cc.Enabled = grid != null
					&& grid.SelectedRows.Count > 0;
				return true;
			}
			return true;
		}
		bool OnFileIgnoreWarningGloballyWarningCommand(CommandContext cc)
		{
			DataGridView grid = ((VirtualizedOutputTabPage)mOutput.WarningPage).DataGridView;
			if (cc.InUpdate)
			{
				cc.Enabled = grid != null
					&& grid.SelectedRows.Count > 0;
				return true;
			}
			return true;
		}
		bool OnFileOpenFileWarningCommand(CommandContext cc)
		{
			CustomDataGridView grid = ((FileOpenFileWarningCommand)cc.Command).Grid;
			// The update pass only sets Enabled; returning true marks the command as handled in
			// both passes.
			if (cc.InUpdate)
			{
				cc.Enabled = grid != null
					&& grid.SelectedRows.Count > 0
					&& !string.IsNullOrEmpty(grid.SelectedRows[0].Cells["File"].Value as string);
				return true;
			}
			// Execution reads the first selected row, so it depends on the update pass having
			// enabled it only for a row with a non-empty "File" cell.
			string fileName = grid.SelectedRows[0].Cells["File"].Value as string;
			CommandRouter.TryInvoke(this, this, new FileOpenThisFileCommand(new Url(fileName)), null);
			return true;
		}
		#region Dispose
		/// <summary>
		/// The designer's components container is released only when disposing is true; the base
		/// dialog is disposed in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
