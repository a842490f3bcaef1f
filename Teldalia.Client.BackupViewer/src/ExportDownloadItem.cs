/*
 * Holds the state for one export: a CompressedStreamWriter, a frame count, and the codec, width
 * and height. Each field is exposed through a plain get/set property with no validation.
 */
using Teldalia.Client.Shared.Export.AVI;

namespace Teldalia.Client.BackupViewer
{
	public class ExportDownloadItem
	{
		private CompressedStreamWriter aviWriter;
		private uint frameCount;
		private int codec;
		private int width;
		private int height;

		/// <summary>
		/// Chains to the main constructor with no writer and a frame count of 1. Codec, width and
		/// height keep their default of 0 until they are set.
		/// </summary>
		public ExportDownloadItem() 
			: this(null, 1)
		{ }

		public ExportDownloadItem(CompressedStreamWriter _aviWriter, uint _frameCount)
		{
			aviWriter = _aviWriter;
			frameCount = _frameCount;
		}

		public CompressedStreamWriter AviWriter
		{
			get { return aviWriter; }
			set { aviWriter = value; }
		}

		public uint FrameCount
		{
			get { return frameCount; }
			set { frameCount = value; }
		}

		public int Codec
		{
			get { return codec; }
			set { codec = value; }
		}

		public int Width
		{
			get { return width; }
			set { width= value; }
		}

		public int Height
		{
			get { return height; }
			set { height = value; }
		}
	}
}
