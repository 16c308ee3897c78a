using System.IO;

namespace SuperSpellCheckerLibrary
{
	internal class Utils
	{
		/// <summary>
		/// Returns the index of the first char at or after initPos that is not in allowedChars, or
		/// txt.Length if none is found.
		/// </summary>
		public static int getNextNonAlphaCharPos(string txt, int initPos)
		{
            string allowedChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0x0d1n0x0e10x0e90x0ed0x0f30x0fa0x0c10x0c90x0cd0x0d30x0da0x0e40x0eb0x0ef0x0f60x0fc0x0e00x0e80x0ec0x0f20x0f9";
			int pos = initPos;

			while (pos < txt.Length)
			{
				char c = txt[pos];
				if (allowedChars.IndexOf(c)<0) 
					return pos;
				pos++;
			}
			return pos;
		}

		/// <returns>Returns the total number of bytes read from the stream</returns>
		public static int ReadAllBytesFromStream(Stream stream, byte[] buffer)
		{
			// This method is used to read all bytes from a stream.
			int readLen = 0, offset = 0;

			while (true)
			{
				// Asks for at most 100 bytes per call, at the running offset. The loop stops only
				// when Read returns 0.
				readLen = stream.Read(buffer, offset, 100);
				if (readLen == 0) break;
				offset += readLen;
			}

			return offset;
		}
	}
}
