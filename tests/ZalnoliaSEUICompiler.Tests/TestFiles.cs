using System.IO;
using Zalnolia.SE.UICompiler.Core;

namespace Zalnolia.SE.UICompiler.Tests
{
    /// <summary>
    /// Source files in a fresh folder, and a compile run the way a caller of the library runs it.
    /// </summary>
    internal static class TestFiles
    {
        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Write(string folder, string name, string content)
        {
            var path = Path.Combine(folder, name);
            File.WriteAllText(path, content);
            return path;
        }

        public static CompileResult Compile(CompileType compileType, string compileOption, string outputFile, params string[] files)
        {
            var factory = CompileAgentFactory.CreateAgentFactory(compileType);
            var arguments = factory.CreateArguments();
            arguments.Files.AddRange(files);
            arguments.CompileOption = compileOption;
            arguments.CompiledFileName = outputFile;

            CompileResult result = null;
            var agent = factory.CreateCompilerAgent(arguments);
            agent.CompilationDone += r => result = r;
            agent.CompileAsync();
            return result;
        }
    }
}
