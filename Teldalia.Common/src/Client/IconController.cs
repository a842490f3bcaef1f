using System.IO;
using System.Drawing;
using System;
namespace Teldalia.Common.Client
{
	/// <summary> Utility methods for extracting or converting System.Drawing.Icon objects.
	/// </summary>
	public static class IconController
	{
		/// <summary> Structure of an .ico file header.
		/// </summary>
		private class iconHeader
		{
			public short Reserved;
			public short Type;
			public short Count;
			/// <summary> Creates a new instance by reading the header from a stream.
			/// </summary>
			public iconHeader(MemoryStream icoStream)
			{
				var iconReader = new BinaryReader(icoStream);
				Reserved = iconReader.ReadInt16();
				Type = iconReader.ReadInt16();
				Count = iconReader.ReadInt16();
			}
		}
		/// <summary> Structure of a native Win32 icon resource.
		/// </summary>
		private class iconEntry
		{
			public byte Width;
			public byte Height;
			public byte ColorCount;
			public byte Reserved;
			public short Planes;
			public short BitCount;
			public int BytesInRes;
			public int ImageOffset;
			public iconEntry(MemoryStream icoStream)
			{
				var iconReader = new BinaryReader(icoStream);
				Width = iconReader.ReadByte();
				Height = iconReader.ReadByte();
				ColorCount = iconReader.ReadByte();
				Reserved = iconReader.ReadByte();
				Planes = iconReader.ReadInt16();
				BitCount = iconReader.ReadInt16();
				BytesInRes = iconReader.ReadInt32();
				ImageOffset = iconReader.ReadInt32();
			}
		}
		/// <summary> Builds an Icon object that holds only the given entry
		/// and its image data.
		/// </summary>
		private static Icon BuildIcon(iconHeader header, iconEntry entry, byte[] data)
		{
			var iconDataStream = new MemoryStream();
			var iconWriter = new BinaryWriter(iconDataStream);
			var SizeOfHeader = 6;
			// The rebuilt file holds a 6-byte header and one 16-byte entry, so the image data
			// starts at byte 6 + 16 = 22.
			var headerOffset = SizeOfHeader + 16;
			iconWriter.Write(header.Reserved);
			iconWriter.Write(header.Type);
			// The entry count is written as 1 because only the chosen entry is copied.
			iconWriter.Write((short)1);
			iconWriter.Write(entry.Width);
			iconWriter.Write(entry.Height);
			iconWriter.Write(entry.ColorCount);
			iconWriter.Write(entry.Reserved);
			iconWriter.Write(entry.Planes);
			iconWriter.Write(entry.BitCount);
			iconWriter.Write(entry.BytesInRes);
			iconWriter.Write(headerOffset);		// Absolute byte offset from beginning of file to this entry's bitmap data
			iconWriter.Write(data);
			iconWriter.Flush();
			// Icon reads from the current position, so the stream is rewound to the header first.
			iconDataStream.Position = 0;
			return new Icon(iconDataStream, entry.Width, entry.Height);

		}
		/// <summary> Reads entry.BytesInRes # of bytes of the entry's image data
		/// from the stream and returns them as a byte array.
		/// </summary>
		private static byte[] GetIconData(Stream stream, iconEntry entry)
		{
			var returnValue = new byte[entry.BytesInRes];
			// This seek moves the shared stream away from the entry table, so it may only run
			// after every entry has been read.
			stream.Position = entry.ImageOffset;	// Positions stream at starting byte offset of this entry's data
			stream.Read(returnValue, 0, entry.BytesInRes);
			return returnValue;
		}
		/// <summary> Returns a bitmap image for the largest icon image size
		/// and largest color depth contained in the icon.
		/// </summary>
		public static Bitmap Convert(Icon icon)
		{
			return Convert(icon, Size.Empty);
		}
		/// <summary> Returns a bitmap image from the icon image with the largest color depth
		/// whose width and height most closely match the specified size.
		/// </summary>
		public static Bitmap Convert(Icon icon, Size size)
		{
			var iconStream = new MemoryStream();
			icon.Save(iconStream);
			// The header and entries are read in order from the start of the saved icon.
			iconStream.Position = 0;
			var header = new iconHeader(iconStream);
			iconEntry bestEntry = null;
			for (var i = 0; i < header.Count; i++)
			{
				// Each entry is 16 bytes and directly follows the previous one, so the reader just
				// continues from the current position.
				var entry = new iconEntry(iconStream);
				// Choose the deepest color
				if (bestEntry == null)
				{
					bestEntry = entry;
				}
				else if (bestEntry.BitCount < entry.BitCount)
				{
					bestEntry = entry;
				}
				else if (size != Size.Empty)
				{
					// The distance is the product of the width and height differences. For a
					// request of 32x32, a 16x48 entry scores 16 * 16 = 256.
					if (bestEntry.BitCount == entry.BitCount && Math.Abs(entry.Width - size.Width) * Math.Abs(entry.Height - size.Height) < Math.Abs(bestEntry.Width - size.Width) * Math.Abs(bestEntry.Height - size.Height))
					{
						bestEntry = entry;
					}
				}
				else
				{
					// With no requested size, the larger area wins among entries of the same
					// depth.
					if (bestEntry.BitCount == entry.BitCount && (bestEntry.Width * bestEntry.Height) < (entry.Width * entry.Height))
						bestEntry = entry;
				}
			}
			// An icon that stores no entries yields null rather than a bitmap.
			if (bestEntry == null)
				return null;
			using (var newIcon = IconController.BuildIcon(header, bestEntry, IconController.GetIconData(iconStream, bestEntry)))
			{
				return newIcon.ToBitmap();
			}
		}
	}
}
