// Stand-in for the host editor's framework (TELTATRO.XmlKit): the log file and its XML format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

using TELTATRO.CoreKit;

namespace TELTATRO.XmlKit
{
	/// <summary>
	/// A warning or log entry of a log file.
	/// </summary>
	public class LogItem
	{
		public string Message { get; set; }
		public string File { get; set; }
	}

	/// <summary>
	/// A build log: &lt;LogFile Description Date FileProtocol&gt; with Warning and LogEntry
	/// elements, each with Message and File.
	/// </summary>
	public class LogFile
	{
		public const string Extension = "mclog";

		public string Description { get; set; }
		public DateTime Date { get; set; }
		public int FileProtocol { get; set; }
		public List<LogItem> Warnings { get; private set; } = new List<LogItem>();
		public List<LogItem> LogEntries { get; private set; } = new List<LogItem>();

		public void Load(XmlDocument document)
		{
			XmlElement root = document.DocumentElement;
			Description = root.GetAttribute("Description");
			Date = XmlConvert.ToDateTime(root.GetAttribute("Date"), XmlDateTimeSerializationMode.RoundtripKind);
			FileProtocol = XmlConvert.ToInt32(root.GetAttribute("FileProtocol"));
			Warnings = LoadItems(root, "Warning");
			LogEntries = LoadItems(root, "LogEntry");
		}

		static List<LogItem> LoadItems(XmlElement root, string name)
		{
			return root.SelectNodes(name).Cast<XmlElement>()
				.Select(e => new LogItem { Message = e.GetAttribute("Message"), File = e.GetAttribute("File") })
				.ToList();
		}

		public MemoryStream SaveToMemory(IUrl url)
		{
			XElement root = new XElement("LogFile",
				new XAttribute("Description", Description),
				new XAttribute("Date", Date),
				new XAttribute("FileProtocol", FileProtocol),
				SaveItems(Warnings, "Warning"),
				SaveItems(LogEntries, "LogEntry"));
			MemoryStream stream = new MemoryStream();
			root.Save(stream);
			return stream;
		}

		static IEnumerable<XElement> SaveItems(List<LogItem> items, string name)
		{
			return items.Select(i => new XElement(name, new XAttribute("Message", i.Message), new XAttribute("File", i.File)));
		}
	}
}
