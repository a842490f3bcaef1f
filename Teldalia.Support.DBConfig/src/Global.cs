/*
 * Reads a connection string from a local application config file and checks whether a path can
 * serve as a file name.
 */
using System;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;

namespace Teldalia.Support.DBConfig
{
	public static class Global
	{
		public const string ERROR_LOG = "ConfigExport_Errors.log";

		/// <summary>
		/// Reads MediaControlServer.exe.config from the working directory; the reader is closed
		/// even if loading fails, and no external resources are resolved.
		/// </summary>
		public static string GetBranelorSqlConnection()
		{
			XmlTextReader reader = new XmlTextReader("MediaControlServer.exe.config");
			reader.XmlResolver = null;
			XmlDocument xdoc = new XmlDocument();
			xdoc.XmlResolver = null;

			try
			{
				xdoc.Load(reader);
			}
			finally
			{
				reader.Close();
			}

			return RecursiveFindConnString(xdoc);
		}

		/// <summary>
		/// Depth-first search returning the connectionString attribute of the first child of the
		/// first non-empty connectionStrings element; "" means none was found.
		/// </summary>
		private static string RecursiveFindConnString(XmlNode node)
		{
			if(node.Name == "connectionStrings" && node.ChildNodes.Count > 0)
			{
				XmlNode subNode = node.ChildNodes[0];
				return subNode.Attributes["connectionString"].Value;
			}

			foreach(XmlNode subNode in node.ChildNodes)
			{
				string conn = RecursiveFindConnString(subNode);
				if(conn != "")
					return conn;
			}

			return "";
		}

		/// <summary>
		/// When a folder is given, its root must match a drive name ignoring case and the folder
		/// must exist, so relative paths with a folder fail; e.g. C:\Temp\out.log passes only if
		/// C:\Temp exists, and a bare name needs at least 3 characters.
		/// </summary>
		public static bool IsValidFilename(string testPath)
		{
			Regex regx = new Regex("[" + Regex.Escape(new string(Path.GetInvalidPathChars())) + "]");
			if(regx.IsMatch(testPath))
				return false;

			// Check for containing folder...
			bool foundDrive = false;
			if(Path.GetDirectoryName(testPath) != "")
			{
				foreach(DriveInfo drive in DriveInfo.GetDrives())
				{
					if(drive.Name.Equals(Path.GetPathRoot(testPath), StringComparison.InvariantCultureIgnoreCase))
					{
						foundDrive = true;
						break;
					}
				}
				if(!foundDrive)
					return false;
				if(!Directory.Exists(Path.GetDirectoryName(testPath)))
					return false;
			}

			if(testPath.Length < 3)
				return false;

			return true;
		}
	}
}
