using System;
using System.IO;
using System.Windows.Forms;

using TELTATRO.AppKit;
using TELTATRO.CatapultMdiEditorApi;
using TELTATRO.CoreKit;
using TELTATRO.XmlKit;

namespace TELTATRO.LogFileViewerKit
{
	/// <summary>
	/// Editor that views log files.
	/// </summary>
	public class LogFileViewer : PropertiesEditor
	{
		#region Instance attributes
		LogFile mLogFile = null;
		#endregion

		#region Toolbar Commands
		protected override void BuildStandardToolStripItems(ToolStrip strip)
		{
			base.BuildStandardToolStripItems(strip);
			Command.AddSeparatorTo(strip);
			new FileSaveToCommand().AddTo(this, strip);
		}
		#endregion

		#region Init
		/// <summary>
		/// Constructor.
		/// </summary>
		public LogFileViewer()
		{
			// The extension is dropped from the shown name.
			this.HideExtension = true;
			// The icon comes from the log file extension so it matches other views of these files.
			this.SmallTypeImage = LoadSmallImageForExtension(LogFile.Extension);

			this.HelpSystemCSHID = "Log_File_Viewer";
		}
		#endregion

		#region Destructor
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion

		#region Work attributes

		/// <summary>
		/// Gets the current LogFile.
		/// </summary>
		public LogFile LogFile
		{
			get { return mLogFile; }
		}

		/// <summary>
		/// Gets the RegistryRoot where layouts, property pages etc are stored in the registry.
		/// </summary>
		public override string RegistryRoot
		{
			// Fixed key, so layouts and property pages saved in the registry are shared by every
			// viewer instance.
			get { return "LogFileViewer"; }
		}
		/// <summary>
		/// Overridable: Gets the Type Label. E.g. "Log File" to be used for
		/// dialog and properties titles.
		/// </summary>
		public override string TypeLabel
		{
			get { return StringResources.Get(4, "Log File"); }
		}

		#endregion

		#region Overrides

		/// <summary>
		/// <see cref="Editor.Init"/>
		/// </summary>
		public override void Init()
		{
			base.Init();
		}

		/// <summary>
		/// Initializes the SaveFileDialog for the current Editor.
		/// </summary>
		/// <param name="dlg">The SaveFileDialog to initialize for this editor.</param>
		protected override void InitSaveFileDialog(SaveFileDialog dlg)
		{
			// Both filters come from the string catalog; the second begins with "|" so it appends
			// a further filter pair.
			dlg.Filter = StringResources.Get(7, "Log files (*.mclog)|*.mclog");
			dlg.Filter += StringResources.Get(8, "|All files (*.*)|*.*");
			// FilterIndex is 1-based, so the log file filter is preselected.
			dlg.FilterIndex = 1;
			dlg.RestoreDirectory = true;
		}

		/// <summary>
		/// This is the static editor creation function. Returns a non-null Editor if the
		/// <paramref name="url"/> can be opened by this editor class.
		/// </summary>
		/// <param name="url">Url of the document to create an editor for.</param>
		/// <returns>An instance of an Editor subclass, or <c>null</c> if not openable.</returns>
		public static Editor CreateEditor(IUrl url)
		{
			// An explicit OpenAs of "mclog" wins even when the url has another extension.
			if (url.OpenAs == LogFile.Extension)
			{
				return new LogFileViewer();
			}
			// Extension matching applies only when no OpenAs is set, so a different OpenAs keeps
			// this viewer out.
			if (string.IsNullOrEmpty(url.OpenAs)
				&& url.HasExtensionIn(LogFile.Extension)
			)
			{
				return new LogFileViewer();
			}
			return null; // not our business.
		}

		/// <summary>
		/// Loads the Dialog Pages into the Properties Dialog.
		/// </summary>
		protected override void LoadPropertyPages()
		{
			StartupPage = "Basic";
			PropertiesDialog.AddPage(new BasicDialogPage(), "Basic");
			// Only one page exists, so the tabs are hidden and the padding removed to let it fill
			// the dialog.
			PropertiesDialog.TabSheet.HideTabs = true;

			this.PropertiesDialog.Padding = new Padding(0);
			this.PropertiesDialog.TabPanel.Padding = new Padding(0);
			this.PropertiesDialog.TabSheet.Padding = new Padding(0);
		}
		#endregion

		#region OnEditorOpenDocument
		protected override void OnOpened()
		{
			// The log file must be loaded before base.OnOpened, since the pages read LogFile when
			// they initialise.
			mLogFile = new LogFile();
			mLogFile.Load(mDocument);

			base.OnOpened();
		}
		#endregion

		#region EditorCommand
		public override bool OnCommand(CommandContext cc)
		{
			return base.OnCommand(cc);
		}
		#endregion

		#region Save As ... Memory
		/// <summary>
		/// Seriliaze the contents of this editor to memory. Can be overridden.
		/// </summary>
		/// <param name="url">url of the item to save. The property HRef will by given as parameter.</param>
		/// <returns>The memory serialization of this window</returns>
		public override System.IO.MemoryStream SaveToMemory(IUrl url)
		{
			// Saving reads from the in-memory LogFile loaded at open, not the editor's pages.
			return mLogFile.SaveToMemory(url);
		}
		#endregion
	}
}
