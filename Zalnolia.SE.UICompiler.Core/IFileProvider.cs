/*
 * Declares file reading, saving, existence, size and last-write-time queries behind one interface
 * so implementations can be swapped.
 */
using System;

namespace Zalnolia.SE.UICompiler.Core
{
    public interface IFileProvider
    {
        string ReadFileToEnd(string filePath);
        void SaveToFile(string filePath, string fileContent);
        long GetFileSize(string filePath);
        DateTime GetLastWriteTime(string filePath);
        bool FileExists(string filePath);
    }
}
