/*
 * Runs the Closure Compiler through the same factory path that callers use, both locally and as
 * the web service. It is tried on two good scripts and on a broken one, and the argument builder's
 * handling of the compilation level is checked. The local and service outputs differ, so each case
 * has its own expected text.
 */
using System;
using System.IO;
using Xunit;
using Zalnolia.SE.UICompiler.Core;
using Zalnolia.SE.UICompiler.Core.ClosureCompiler;

namespace Zalnolia.SE.UICompiler.Tests
{
    /// <summary>
    /// The Closure Compiler, run locally (java runs Components/compiler.jar beside the Core) and as
    /// the web service (reached through http_proxy: the stand-in in stubs/).
    /// </summary>
    public class ClosureCompilerTests
    {
        /// <summary>
        /// The two expected strings differ only in the semicolon after the function body, "};"
        /// locally and "}" from the service. In both, the trailing line comment is gone and "%41"
        /// is kept as written.
        /// </summary>
        [Theory]
        [InlineData(CompileSupplier.ClosureCompilerLocal, "function greet(a){return\"Hello, \"+a};alert(greet(\"world %41\"));")]
        [InlineData(CompileSupplier.ClosureCompilerREST, "function greet(a){return\"Hello, \"+a}alert(greet(\"world %41\"));")]
        public void CompilesTwoScriptsIntoTheOutputFile(CompileSupplier supplier, string expected)
        {
            var folder = TestFiles.NewFolder();
            var output = Path.Combine(folder, "out.js");

            var result = TestFiles.Compile(CompileType.FromSupplier(supplier), "SIMPLE_OPTIMIZATIONS", output, TestFiles.TwoScripts(folder));

            Assert.True(result.Success, result.StatusMessage);
            // Trim removes any whitespace around the output before it is compared.
            Assert.Equal(expected, File.ReadAllText(output).Trim());
        }

        [Fact]
        public void ALocalCompileOfABrokenScriptCreatesNoFileAndShowsTheCompilersError()
        {
            var folder = TestFiles.NewFolder();

            var result = TestFiles.Compile(CompileType.ClosureCompilerLocal, "SIMPLE_OPTIMIZATIONS", Path.Combine(folder, "out.js"), TestFiles.BrokenScript(folder));

            Assert.False(result.Success);
            Assert.Contains("No file was created", result.StatusMessage);
            Assert.Contains("broken.js:2:", result.StatusMessage);
            Assert.Contains("ERROR - [JSC_PARSE_ERROR]", result.StatusMessage);
        }

        [Fact]
        public void AServiceCompileOfABrokenScriptShowsTheServicesErrorLines()
        {
            var folder = TestFiles.NewFolder();

            var result = TestFiles.Compile(CompileType.ClosureCompilerREST, "SIMPLE_OPTIMIZATIONS", Path.Combine(folder, "out.js"), TestFiles.BrokenScript(folder));

            Assert.False(result.Success);
            // Line endings are normalized, so the check holds whether the service text uses \r\n
            // or \n.
            Assert.Contains("Error type=JSC_PARSE_ERROR\nline: 2\n  return 1;", result.StatusMessage.Replace("\r\n", "\n"));
        }

        [Fact]
        public void AMissingOptionFallsBackToSimpleAndAnUnknownOneIsRefused()
        {
            var arguments = new CCArguments { CompiledFileName = "out.js" };
            arguments.Files.Add("a.js");

            // With no option set, the built command line ends by asking for SIMPLE_OPTIMIZATIONS.
            Assert.EndsWith(" --compilation_level SIMPLE_OPTIMIZATIONS", new CCArgumentBuilder(arguments).Build());

            // FAST is not one of the levels, so Build throws.
            arguments.CompileOption = "FAST";
            Assert.Throws<ArgumentException>(() => new CCArgumentBuilder(arguments).Build());
        }
    }
}
