/*
 * Loads one byte table from a manifest resource of the executing assembly when the type is first
 * used, then turns offsets into that table into interned strings. Each string at an offset is a
 * length prefix followed by that many bytes of UTF-16 text.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.IO;

namespace CytaTro.Server.DraroTec.Desktop
{
	internal sealed class StringStore
	{
		internal static readonly byte[] data;

		static StringStore()
		{
			if (StringStore.data == null)
			{
				string text = "Um95YWxDb21tb24uU2VydmVyLlJveWFsU2VydmVyLkRlc2t0b3Ak";
				// The embedded text is Base64; once decoded to UTF-8 it names the manifest
				// resource stream that LoadTable reads.
				byte[] bytes = Convert.FromBase64String(text);
				text = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
				System.IO.Stream manifestResourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(text);
				StringStore.data = MemoryAttribute.LoadTable(97L, manifestResourceStream);
			}
		}

		internal static string GetString(int offset)
		{
			int num = 0;
			// The top bit clear means a one-byte length, so 0x05 gives 5.
			if ((StringStore.data[offset] & 0x80) == 0)
			{
				num = StringStore.data[offset];
				offset++;
			}
			else if ((StringStore.data[offset] & 0x40) == 0)
			{
				num = (StringStore.data[offset] & -129) << 8;
				num |= StringStore.data[offset + 1];
				offset += 2;
			}
			else
			{
				num = (StringStore.data[offset] & -193) << 24;
				num |= StringStore.data[offset + 1] << 16;
				num |= StringStore.data[offset + 2] << 8;
				num |= StringStore.data[offset + 3];
				offset += 4;
			}
			// A zero length returns an empty string and reads no text bytes.
			if (num < 1)
			{
				return string.Empty;
			}
			// num counts bytes, not characters.
			string @string = System.Text.Encoding.Unicode.GetString(StringStore.data, offset, num);
			return string.Intern(@string);
		}
	}
}
