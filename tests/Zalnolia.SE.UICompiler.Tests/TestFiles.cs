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

        /// <summary>
        /// Two scripts, the second calling the first. The first ends in a line comment with no line
        /// break after it, and the second has a percent sign and two hex digits in a string.
        /// </summary>
        public static string[] TwoScripts(string folder)
        {
            return new[]
            {
                Write(folder, "a.js", "function greet(name) {\n  var message = 'Hello, ' + name;\n  return message;\n}\n// greets a name"),
                Write(folder, "b.js", "alert(greet('world %41'));\n")
            };
        }

        public static string BrokenScript(string folder)
        {
            return Write(folder, "broken.js", "function broken( {\n  return 1;\n}\n");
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
