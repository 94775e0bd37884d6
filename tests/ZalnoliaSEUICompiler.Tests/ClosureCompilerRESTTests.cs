using System.IO;
using Xunit;
using Zalnolia.SE.UICompiler.Core;

namespace Zalnolia.SE.UICompiler.Tests
{
    /// <summary>
    /// The Closure Compiler web service, reached through http_proxy (the stand-in in stubs/).
    /// </summary>
    public class ClosureCompilerRESTTests
    {
        [Fact]
        public void CompilesTwoFilesIntoTheOutputFile()
        {
            var folder = TestFiles.NewFolder();
            var output = Path.Combine(folder, "out.js");

            var result = TestFiles.Compile(CompileType.ClosureCompilerREST, "SIMPLE_OPTIMIZATIONS", output,
                TestFiles.Write(folder, "a.js", "function greet(name) {\n  var message = 'Hello, ' + name;\n  return message;\n}\n"),
                TestFiles.Write(folder, "b.js", "alert(greet('world'));\n"));

            Assert.True(result.Success, result.StatusMessage);
            Assert.Equal("function greet(a){return\"Hello, \"+a}alert(greet(\"world\"));", File.ReadAllText(output).Trim());
        }

        [Fact]
        public void AScriptWithAnErrorShowsTheServicesErrorLines()
        {
            var folder = TestFiles.NewFolder();

            var result = TestFiles.Compile(CompileType.ClosureCompilerREST, "SIMPLE_OPTIMIZATIONS", Path.Combine(folder, "out.js"),
                TestFiles.Write(folder, "broken.js", "function broken( {\n  return 1;\n}\n"));

            Assert.False(result.Success);
            Assert.Contains("Error type=JSC_PARSE_ERROR\nline: 2\n  return 1;", result.StatusMessage.Replace("\r\n", "\n"));
        }
    }
}
