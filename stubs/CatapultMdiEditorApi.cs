// Stand-in for the host editor's framework (TELTATRO.CatapultMdiEditorApi): editor windows,
// the properties dialog, commands and their routing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;

namespace TELTATRO.CatapultMdiEditorApi
{
	/// <summary>
	/// The window of one document.
	/// </summary>
	public abstract class Editor : Form
	{
		static readonly List<Func<IUrl, Editor>> sCreateEditors = new List<Func<IUrl, Editor>>();

		protected XmlDocument mDocument = new XmlDocument();
		readonly ToolStrip mToolStrip = new ToolStrip();

		protected Editor()
		{
			Size = new Size(640, 480);
			Controls.Add(mToolStrip);
		}

		/// <summary>
		/// The host's part: registers an editor creation function.
		/// </summary>
		public static void Register(Func<IUrl, Editor> createEditor)
		{
			sCreateEditors.Add(createEditor);
		}

		/// <summary>
		/// The host's part: opens <paramref name="url"/> in the first registered editor that
		/// accepts it, or returns null when none does.
		/// </summary>
		public static Editor Open(IUrl url)
		{
			Editor editor = sCreateEditors.Select(create => create(url)).FirstOrDefault(e => e != null);
			if (editor != null)
			{
				editor.mDocument.Load(url.Path);
				editor.Init();
				editor.BuildStandardToolStripItems(editor.mToolStrip);
				editor.OnOpened();
				editor.Text = editor.HideExtension ? Path.GetFileNameWithoutExtension(url.Path) : Path.GetFileName(url.Path);
				editor.Show();
			}
			return editor;
		}

		public static Image LoadSmallImageForExtension(string extension)
		{
			// A blank placeholder: the host's images are not here.
			return new Bitmap(16, 16);
		}

		public bool HideExtension { get; set; }
		public Image SmallTypeImage { get; set; }
		public string HelpSystemCSHID { get; set; }
		public abstract string RegistryRoot { get; }
		public abstract string TypeLabel { get; }

		public virtual void Init() {}
		protected virtual void OnOpened() {}
		protected virtual void BuildStandardToolStripItems(ToolStrip strip) {}
		protected virtual void InitSaveFileDialog(SaveFileDialog dlg) {}
		public abstract MemoryStream SaveToMemory(IUrl url);

		public virtual bool OnCommand(CommandContext cc)
		{
			if (!(cc.Command is FileSaveToCommand))
			{
				return false;
			}
			if (cc.InUpdate)
			{
				cc.Enabled = true;
				return true;
			}
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				InitSaveFileDialog(dlg);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					File.WriteAllBytes(dlg.FileName, SaveToMemory(new Url(dlg.FileName)).ToArray());
				}
			}
			return true;
		}
	}

	/// <summary>
	/// An editor that shows its document in the pages of a properties dialog.
	/// </summary>
	public abstract class PropertiesEditor : Editor
	{
		protected PropertiesEditor()
		{
			PropertiesDialog = new PropertiesDialog(this);
			Controls.Add(PropertiesDialog);
			PropertiesDialog.BringToFront();
		}

		public PropertiesDialog PropertiesDialog { get; }
		public string StartupPage { get; set; }

		protected virtual void LoadPropertyPages() {}

		protected override void OnOpened()
		{
			LoadPropertyPages();
			foreach (TabPage tab in PropertiesDialog.TabSheet.TabPages)
			{
				((Dialog)tab.Controls[0]).Initialize();
			}
			PropertiesDialog.TabSheet.SelectedTab = PropertiesDialog.TabSheet.TabPages[StartupPage];
		}
	}

	/// <summary>
	/// The pages of a properties editor, one tab each.
	/// </summary>
	public class PropertiesDialog : Panel
	{
		readonly Editor mEditor;

		public PropertiesDialog(Editor editor)
		{
			mEditor = editor;
			Dock = DockStyle.Fill;
			Padding = new Padding(8);
			TabPanel = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
			TabSheet = new TabSheet { Dock = DockStyle.Fill };
			TabPanel.Controls.Add(TabSheet);
			Controls.Add(TabPanel);
		}

		public Panel TabPanel { get; }
		public TabSheet TabSheet { get; }

		public void AddPage(Dialog page, string name)
		{
			page.Caller = mEditor;
			page.TopLevel = false;
			page.FormBorderStyle = FormBorderStyle.None;
			page.Dock = DockStyle.Fill;
			page.Visible = true;
			TabPage tab = new TabPage(page.Text) { Name = name };
			tab.Controls.Add(page);
			TabSheet.TabPages.Add(tab);
		}
	}

	/// <summary>
	/// A tab control whose tab strip can be hidden.
	/// </summary>
	public class TabSheet : TabControl
	{
		public bool HideTabs { get; set; }

		public new Padding Padding { get; set; }

		public override Rectangle DisplayRectangle
		{
			get { return HideTabs ? ClientRectangle : base.DisplayRectangle; }
		}
	}

	public class CommandContext
	{
		public CommandContext(Command command, bool inUpdate)
		{
			Command = command;
			InUpdate = inUpdate;
		}

		public Command Command { get; }
		public bool InUpdate { get; }
		public bool Enabled { get; set; }
	}

	/// <summary>
	/// A command shown as a menu item or a toolbar button.
	/// </summary>
	public abstract class Command
	{
		protected Command(string text)
		{
			Text = text;
		}

		public string Text { get; }

		/// <summary>
		/// Adds the command to <paramref name="strip"/>; <paramref name="owner"/> sets its Enabled
		/// state and handles it first.
		/// </summary>
		public void AddTo(object owner, ToolStrip strip)
		{
			ToolStripItem item = strip is ContextMenuStrip ? new ToolStripMenuItem(Text) : (ToolStripItem)new ToolStripButton(Text);
			CommandContext cc = new CommandContext(this, true);
			CommandRouter.Route(owner, owner, cc);
			item.Enabled = cc.Enabled;
			item.Click += (sender, e) => CommandRouter.TryInvoke(owner, owner, this, null);
			strip.Items.Add(item);
		}

		public static ContextMenuStrip NewContextMenuStrip(object owner)
		{
			return new ContextMenuStrip();
		}

		public static void AddSeparatorTo(ToolStrip strip)
		{
			strip.Items.Add(new ToolStripSeparator());
		}
	}

	public class FileSaveToCommand : Command
	{
		public FileSaveToCommand() : base("Save To...") {}
	}

	public class FileOpenThisFileCommand : Command
	{
		public FileOpenThisFileCommand(IUrl url) : base("Open")
		{
			Url = url;
		}

		public IUrl Url { get; }
	}

	/// <summary>
	/// Hands a command to the target, then to the caller's editor, then to the host.
	/// </summary>
	public static class CommandRouter
	{
		public static Editor FindEditor(object caller)
		{
			return caller is Dialog dialog ? FindEditor(dialog.Caller) : caller as Editor;
		}

		public static bool TryInvoke(object caller, object target, Command command, object param)
		{
			if (Route(caller, target, new CommandContext(command, false)))
			{
				return true;
			}
			return command is FileOpenThisFileCommand open && Editor.Open(open.Url) != null;
		}

		internal static bool Route(object caller, object target, CommandContext cc)
		{
			Editor editor = FindEditor(caller);
			return Handle(target, cc) || (editor != target && Handle(editor, cc));
		}

		static bool Handle(object target, CommandContext cc)
		{
			return target is Dialog dialog ? dialog.OnCommand(cc) : target is Editor editor && editor.OnCommand(cc);
		}
	}
}
