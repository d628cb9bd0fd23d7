/*
 * Wraps a byte array, keeping the caller's array reference rather than a copy.
 */
using System.CodeDom.Compiler;

namespace CytaTro.Server.DraroTec.Desktop
{
	internal sealed class ByteBuffer
	{
		internal byte[] data;

		internal ByteBuffer(byte[] data)
		{
			this.data = data;
		}
	}
}
