using System.IO;

namespace Teldalia.Servers.MediaControlServer.Services
{
    /// <summary>
    /// Represents a file being uploaded.
    /// </summary>
    internal class UploadFileInfo
    {
        #region Fields

        // file id
        private int _fileID;

        // path of the file being uploaded
        private string _filePath;

        // the target path of the file
        private string _targetPath;

        // relative path of the file in relation to upload folder
        private string _relativePath;

        /// <summary>
        /// Written to by whoever stores the upload's contents; this class only holds the reference
        /// and never opens, flushes or disposes it, so closing it is the caller's job.
        /// </summary>
        private BinaryWriter _binaryWriter;
        #endregion

        #region Constructors (1) 

        /// <summary>
        /// Creates instance of the object.
        /// </summary>
        /// <param name="fileID">ID of the file being uploaded.</param>
        /// <param name="filePath">Path of the file being uploaded.</param>
        /// <param name="targetPath">Target path of the file.</param>
        /// <param name="relativePath">Path of the file relative to the upload folder.</param>
        /// <param name="binaryWriter">Writer associated with the file.</param>
        public UploadFileInfo(int fileID, string filePath, string targetPath, string relativePath, BinaryWriter binaryWriter)
        {
            // Values are stored as given with no null or range checks, so an empty path or a null
            // writer only fails later where it is used.
            _fileID = fileID;
            _filePath = filePath;
            _targetPath = targetPath;
            _relativePath = relativePath;
            // All fields are set once here and exposed read-only, so an instance is fixed for its
            // lifetime.
            _binaryWriter = binaryWriter;
        }

        #endregion Constructors 

        #region Properties (5) 

        /// <summary>
        /// Gets a integer ID identifying the file.
        /// </summary>
        public int FileID
        {
            get { return _fileID; }
        }

        /// <summary>
        /// Gets a path of the file being uploaded.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
        }

        /// <summary>
        /// Gets the target path of the location where the file should be uploaded to.
        /// </summary>
        public string TargetPath
        {
            get { return _targetPath; }
        }

        /// <summary>
        /// Gets the path of the file relative to the upload folder.
        /// </summary>
        public string RelativePath
        {
            get { return _relativePath; }
        }

        /// <summary>
        /// Gets the BinaryWriter associated with the file.
        /// </summary>
        public BinaryWriter  Writer
        {
            // Hands out the same writer instance each time, so callers sharing one UploadFileInfo
            // write to the same underlying stream.
            get{ return _binaryWriter; }
        }

        #endregion Properties 
    } // End of Class UploadFileInfo
} // End of Namespace Teldalia.Servers.MediaControlServer.Services
