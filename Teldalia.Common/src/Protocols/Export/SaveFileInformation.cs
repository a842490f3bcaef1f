/*
 * Describes one received file and owns the FileStream that stores it under the target directory
 * with the source file's bare name. Callers open the stream with FileOpen, append chunks with
 * FileWrite and release it with FileClose, and IsTargetFileOpened tells which state it is in.
 */
using System.IO;


namespace Teldalia.Common.Protocols.Export
{
	public class SaveFileInformation
	{
		#region data members
		private string	sourceFileName;		
		private long	sourceFilePosition;	// for continuous download which be not supported now.

		private string	targetDirectory;
		private FileStream	fileStream;		

		#endregion
		#region public methods
		public SaveFileInformation(string srcFileName, long srcFilePosition, string targetDir)
		{
			this.sourceFileName = srcFileName;
			this.sourceFilePosition = srcFilePosition;

			this.targetDirectory = targetDir;
			// GetFileName drops the source's directory part, e.g. "remote/c.dat" with target "out"
			// gives c.dat inside out.
			this.targetFileName = Path.Combine(targetDirectory, Path.GetFileName(sourceFileName));
		}

		#region propeties
		public string SourceFileName { get { return this.sourceFileName; } }
		public long SourceFilePosition { get { return this.sourceFilePosition; } }

		public string TargetDirectory { get { return this.targetDirectory; } }
		
		private string targetFileName;
		public string TargetFileName { get { return this.targetFileName; } }
		public bool IsTargetFileOpened
		{
			get { return !(fileStream == null); }
		}
		#endregion

		public void FileOpen()
		{
            Directory.CreateDirectory(Path.GetDirectoryName(targetFileName));
			// Create truncates any existing file, so no old bytes remain past the new end. FileShare.None
			// locks the file until FileClose.
			fileStream = File.Open(targetFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
		}
		
		public void FileClose()
		{
			if (fileStream == null) return;
			fileStream.Flush(); 
			fileStream.Close();
			fileStream = null;
		}


		/// <summary>
		/// Needs FileOpen first; bytes go at the stream's current position, so chunks land in call
		/// order and SourceFilePosition plays no part.
		/// </summary>
		public void FileWrite(byte[] buffer, int offset, int size)
		{
			fileStream.Write(buffer, offset, size);
			return;
		}

		#endregion
	}
}
