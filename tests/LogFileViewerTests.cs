using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

using TELTATRO.AppKit;
using TELTATRO.CatapultMdiEditorApi;
using TELTATRO.CoreKit;
using TELTATRO.LogFileViewerKit;

public class LogFileViewerTests
{
	static LogFileViewerTests()
	{
		Editor.Register(LogFileViewer.CreateEditor);
	}

	/// <summary>
	/// A null warningFile leaves out the Warning element and a false withEntry leaves out the
	/// LogEntry. Reusing a name overwrites the earlier file.
	/// </summary>
	static string WriteLog(string name, int protocol, string warningFile, bool withEntry)
	{
		string path = Path.Combine(Path.GetTempPath(), name + ".mclog");
		File.WriteAllText(path,
			"<LogFile Description=\"Build of " + name + "\" Date=\"2026-12-01T10:15:00\" FileProtocol=\"" + protocol + "\">"
			+ (warningFile == null ? "" : "<Warning Message=\"Link target not found\" File=\"" + warningFile + "\" />")
			+ (withEntry ? "<LogEntry Message=\"Topic could not be compiled\" File=\"\" />" : "")
			+ "</LogFile>");
		return path;
	}

	static LogFileViewer Open(string path)
	{
		// The cast passes a null through, so a refused url gives a null viewer rather than an
		// exception.
		return (LogFileViewer)Editor.Open(new Url(path));
	}

	static Dialog Page(LogFileViewer viewer)
	{
		// PropertiesDialog.AddPage makes each page the only control of its own tab, so the page is
		// Controls[0] of the first tab.
		return (Dialog)viewer.PropertiesDialog.TabSheet.TabPages[0].Controls[0];
	}

	static VirtualizedOutputTabControl Output(LogFileViewer viewer)
	{
		return Page(viewer).Controls.OfType<VirtualizedOutputTabControl>().Single();
	}

	[Fact]
	public void CreateEditorTakesMclogOrOpenAsMclog()
	{
		Assert.IsType<LogFileViewer>(LogFileViewer.CreateEditor(new Url("x.mclog")));
		// OpenAs, when set, decides on its own: a .txt opened as mclog is taken, while a .mclog
		// opened as xml is refused.
		Assert.IsType<LogFileViewer>(LogFileViewer.CreateEditor(new Url("x.txt") { OpenAs = "mclog" }));
		Assert.Null(LogFileViewer.CreateEditor(new Url("x.txt")));
		Assert.Null(LogFileViewer.CreateEditor(new Url("x.mclog") { OpenAs = "xml" }));
	}

	[Fact]
	public void OpeningALogShowsItsGeneralPage()
	{
		LogFileViewer viewer = Open(WriteLog("opened", 2, "a.htm", true));

		Assert.Equal("opened", viewer.Text);
		Assert.Single(viewer.PropertiesDialog.TabSheet.TabPages);
		Assert.True(viewer.PropertiesDialog.TabSheet.HideTabs);
		Assert.Contains(Page(viewer).Controls.OfType<TextBox>(), box => box.Text == "Build of opened");
		// DateTime.ToString uses the current culture, so the expected text follows the machine's
		// settings.
		Assert.Contains(Page(viewer).Controls.OfType<TextBox>(), box => box.Text == new DateTime(2026, 12, 1, 10, 15, 0).ToString());
		Assert.Equal(1, ((VirtualizedOutputTabPage)Output(viewer).WarningPage).DataGridView.Rows.Count);
		Assert.Equal(1, ((VirtualizedOutputTabPage)Output(viewer).ErrorPage).DataGridView.Rows.Count);
		viewer.Close();
	}

	[Fact]
	public void TheTabChosenFollowsEntriesThenProtocolAndWarnings()
	{
		// Each tuple is protocol, warning file, entry, expected tab. A log entry selects Errors
		// even under protocol 1. Without entries, protocol 2 with a warning selects Warnings.
		// Otherwise the viewer stays on Output.
		foreach (var (protocol, warning, entry, tab) in new[] { (1, "a.htm", true, 2), (2, "a.htm", false, 1), (1, "a.htm", false, 0), (2, null, false, 0) })
		{
			LogFileViewer viewer = Open(WriteLog("tab", protocol, warning, entry));
			Assert.Equal(tab, Output(viewer).SelectedIndex);
			viewer.Close();
		}
	}

	[Fact]
	public void APreviewPageLoadsNothing()
	{
		Dialog page = new BasicDialogPage { PreviewMode = true };
		page.Initialize();
		Assert.All(page.Controls.OfType<TextBox>(), box => Assert.Equal("", box.Text));
	}

	static ToolStripItem RightClickFirstRow(DataGridView grid)
	{
		MouseEventArgs click = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);
		// OnCellMouseDown is protected, so reflection calls it. Virtual dispatch still reaches the
		// CustomDataGridView override, which selects row 0 and raises RenewContextMenu before the
		// menu is read.
		typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, 0, 5, 5, click) });
		return grid.ContextMenuStrip.Items[0];
	}

	[Fact]
	public void OpenFileOnARowOpensTheNamedLog()
	{
		string second = WriteLog("second", 1, null, false);
		// The first log's warning names the second log file, so Open File on that row should bring
		// up a second viewer, titled "second".
		LogFileViewer viewer = Open(WriteLog("first", 2, second, true));

		ToolStripItem openFile = RightClickFirstRow(((VirtualizedOutputTabPage)Output(viewer).WarningPage).DataGridView);
		Assert.Equal("Open File", openFile.Text);
		Assert.True(openFile.Enabled);
		openFile.PerformClick();
		LogFileViewer opened = Application.OpenForms.OfType<LogFileViewer>().Single(v => v.Text == "second");
		Assert.Equal("Build of second", opened.LogFile.Description);

		// The error row's File is empty, and the test expects Open File to be disabled there.
		Assert.False(RightClickFirstRow(((VirtualizedOutputTabPage)Output(viewer).ErrorPage).DataGridView).Enabled);
		opened.Close();
		viewer.Close();
	}

	[Fact]
	public void ASavedLogOpensAgainWithTheSameContent()
	{
		LogFileViewer viewer = Open(WriteLog("saved", 2, "a.htm", true));
		string copy = Path.Combine(Path.GetTempPath(), "copy.mclog");
		// XAttribute writes the Date in round-trip form and LogFile.Load reads it with
		// RoundtripKind, so the date, including its Kind, compares equal after reopening.
		File.WriteAllBytes(copy, viewer.SaveToMemory(new Url(copy)).ToArray());
		LogFileViewer again = Open(copy);

		Assert.Equal(viewer.LogFile.Description, again.LogFile.Description);
		Assert.Equal(viewer.LogFile.Date, again.LogFile.Date);
		Assert.Equal(viewer.LogFile.FileProtocol, again.LogFile.FileProtocol);
		Assert.Equal(viewer.LogFile.Warnings.Single().File, again.LogFile.Warnings.Single().File);
		Assert.Equal(viewer.LogFile.LogEntries.Single().Message, again.LogFile.LogEntries.Single().Message);
		again.Close();
		viewer.Close();
	}
}
