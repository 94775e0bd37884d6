using System;
using System.IO;
using Xunit;
using Zalnolia.SE.UICompiler.Core;
using Zalnolia.SE.UICompiler.Core.ClosureCompiler;

namespace Zalnolia.SE.UICompiler.Tests
{
    /// <summary>
    /// The local Closure Compiler: java runs Components/compiler.jar beside the Core.
    /// </summary>
    public class ClosureCompilerTests
    {
        [Fact]
        public void CompilesTwoFilesIntoTheOutputFile()
        {
            var folder = TestFiles.NewFolder();
            var output = Path.Combine(folder, "out.js");

            var result = TestFiles.Compile(CompileType.ClosureCompilerLocal, "SIMPLE_OPTIMIZATIONS", output,
                TestFiles.Write(folder, "a.js", "function greet(name) {\n  var message = 'Hello, ' + name;\n  return message;\n}\n"),
                TestFiles.Write(folder, "b.js", "alert(greet('world'));\n"));

            Assert.True(result.Success, result.StatusMessage);
            Assert.Equal("function greet(a){return\"Hello, \"+a};alert(greet(\"world\"));", File.ReadAllText(output).Trim());
        }

        [Fact]
        public void AScriptWithAnErrorCreatesNoFileAndShowsTheCompilersError()
        {
            var folder = TestFiles.NewFolder();

            var result = TestFiles.Compile(CompileType.ClosureCompilerLocal, "SIMPLE_OPTIMIZATIONS", Path.Combine(folder, "out.js"),
                TestFiles.Write(folder, "broken.js", "function broken( {\n  return 1;\n}\n"));

            Assert.False(result.Success);
            Assert.Contains("No file was created", result.StatusMessage);
            Assert.Contains("broken.js:2:", result.StatusMessage);
            Assert.Contains("ERROR - [JSC_PARSE_ERROR]", result.StatusMessage);
        }

        [Fact]
        public void AMissingOptionFallsBackToSimpleAndAnUnknownOneIsRefused()
        {
            var arguments = new CCArguments { CompiledFileName = "out.js" };
            arguments.Files.Add("a.js");

            Assert.EndsWith(" --compilation_level SIMPLE_OPTIMIZATIONS", new CCArgumentBuilder(arguments).Build());

            arguments.CompileOption = "FAST";
            Assert.Throws<ArgumentException>(() => new CCArgumentBuilder(arguments).Build());
        }
    }
}
