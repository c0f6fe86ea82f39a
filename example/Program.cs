// The host's part: registers the log file viewer with the host stand-in, opens the log file
// named on the command line and runs until its window is closed.
using System;
using System.Windows.Forms;

using TELTATRO.CatapultMdiEditorApi;
using TELTATRO.CoreKit;
using TELTATRO.LogFileViewerKit;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		Editor.Register(LogFileViewer.CreateEditor);
		Application.Run(Editor.Open(new Url(args[0])));
	}
}
