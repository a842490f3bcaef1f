using System;
using System.Runtime.InteropServices;

namespace Teldalia.Common.Protocols.Export
{
	public class StreamDataUtilities
	{
		public static T FromByteArray<T>(byte[] buffer) where T : struct
		{
			return StreamDataUtilities.FromByteArray<T>(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Copies exactly count bytes from startIndex into unmanaged memory and reads T from there.
		/// If count is smaller than Marshal.SizeOf(T), the remaining bytes are read as zero.
		/// </summary>
		public static T FromByteArray<T>(byte[] buffer, int startIndex, int count) where T : struct
		{			
			IntPtr p;
			int size = Math.Max(count, Marshal.SizeOf(typeof(T)));
			p = Marshal.AllocHGlobal(size);
			Marshal.Copy(new byte[size], 0, p, size);
			Marshal.Copy(buffer, startIndex, p, count);
			// If PtrToStructure throws, FreeHGlobal below is skipped and the block is not
			// released.
			T dataStruct = (T) Marshal.PtrToStructure(p, typeof(T));
            Marshal.FreeHGlobal(p);

			return dataStruct;
		}

		/// <summary>
		/// The output length is Marshal.SizeOf(source), which includes any layout padding. source
		/// must be a type that can be marshalled.
		/// </summary>
		public static byte[] ToByteArray(object source)
		{
			int length = Marshal.SizeOf(source);
			byte[] buffer = new byte[length];
			
			IntPtr p;
			p = Marshal.AllocHGlobal(length);

			// fDeleteOld is false because the block is freshly allocated and holds no earlier
			// structure to release.
			Marshal.StructureToPtr(source, p, false);
			Marshal.Copy(p, buffer, 0, length);
            Marshal.FreeHGlobal(p);

			return buffer;
		}
	}
}
