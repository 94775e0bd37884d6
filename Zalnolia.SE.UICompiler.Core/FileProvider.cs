using System;
using System.IO;
using System.Text;

namespace Zalnolia.SE.UICompiler.Core
{
	/// <summary>
	/// The default IFileProvider, which maps each operation onto System.IO. Its members are
	/// implemented explicitly, so they can only be reached through the interface.
	/// </summary>
	internal class FileProvider : IFileProvider
	{
		string IFileProvider.ReadFileToEnd(string filePath)
		{
			// A missing file reads as empty text instead of throwing.
			if (!File.Exists(filePath))
				return string.Empty;

			using (StreamReader s = new StreamReader(filePath))
			{
				return s.ReadToEnd();
			}
		}

		void IFileProvider.SaveToFile(string filePath, string fileContent)
		{
			// Passing false overwrites rather than appends, and Encoding.UTF8 writes a byte order
			// mark.
			using (StreamWriter s = new StreamWriter(filePath, false, UTF8Encoding.UTF8))
			{
				s.Write(fileContent);
				s.Flush();
			}
		}

		long IFileProvider.GetFileSize(string filePath)
		{
			return new FileInfo(filePath).Length;
		}

		DateTime IFileProvider.GetLastWriteTime(string filePath)
		{
			return new FileInfo(filePath).LastWriteTime;
		}
		
		bool IFileProvider.FileExists(string filePath)
		{
			return File.Exists(filePath);
		}
	}
}
