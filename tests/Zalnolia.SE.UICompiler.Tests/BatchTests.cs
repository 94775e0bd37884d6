/*
 * Checks batch files from both ends: the program's model writes arguments to a batch file and
 * reads them back, and the library's RunBatch compiles a hand-written batch or refuses one that
 * lacks a required attribute. Each test works in its own fresh temporary folder, so runs never
 * share files.
 */
using System.IO;
using Xunit;
using Zalnolia.SE.UICompiler.Core;
using Zalnolia.SE.UICompiler.Core.Batch;
using Zalnolia.SE.UICompiler.UI.Models;

namespace Zalnolia.SE.UICompiler.Tests
{
    /// <summary>
    /// Batch files: saved and opened by the program's model, run by the library.
    /// </summary>
    public class BatchTests
    {
        /// <summary>
        /// One case has a Closure option and the other has none, so the round trip is tested both
        /// with and without a compile option.
        /// </summary>
        [Theory]
        [InlineData(CompileSupplier.ClosureCompilerREST, "ADVANCED_OPTIMIZATIONS")]
        [InlineData(CompileSupplier.YUICompressorCss, null)]
        public void ASavedBatchOpensWithItsCompilerFilesOptionAndOutputFile(CompileSupplier supplier, string compileOption)
        {
            var folder = TestFiles.NewFolder();
            var model = new UICompilerModel();
            var arguments = model.CreateArguments(CompileType.FromSupplier(supplier));
            // Files a and b are never written, so the round trip only records their paths.
            arguments.Files.AddRange(new[] { Path.Combine(folder, "a"), Path.Combine(folder, "b") });
            arguments.CompileOption = compileOption;
            arguments.CompiledFileName = Path.Combine(folder, "out");
            var batchFile = Path.Combine(folder, "batch.xml");

            Assert.True(model.SaveAsBatch(batchFile, arguments));
            var opened = model.OpenBatch(batchFile);

            Assert.Equal(supplier, opened.CompileType.Supplier);
            Assert.Equal(arguments.Files, opened.Files);
            // A null option comes back as an empty string, so the YUI CSS case expects "" rather
            // than null.
            Assert.Equal(compileOption ?? string.Empty, opened.CompileOption);
            Assert.Equal(arguments.CompiledFileName, opened.CompiledFileName);
        }

        [Fact]
        public void RunBatchCompilesIntoTheBatchsOutputFile()
        {
            var folder = TestFiles.NewFolder();
            var output = Path.Combine(folder, "out.css");
            // The inner Write runs first, creating a.css, and its path fills the File element
            // while the output path fills outputFile.
            var batchFile = TestFiles.Write(folder, "batch.xml", string.Format(
                "<Batch compileSupplier=\"YUICompressorCss\" compileOption=\"\" outputFile=\"{0}\"><Files><File>{1}</File></Files></Batch>",
                output, TestFiles.Write(folder, "a.css", "a  {  color : #ffffff ; }")));

            var result = CompileAgentFactory.RunBatch(batchFile);

            Assert.True(result.Success, result.StatusMessage);
            // Whitespace and the last semicolon are dropped, and #ffffff shortens to #fff.
            Assert.Equal("a{color:#fff}", File.ReadAllText(output));
        }

        /// <summary>
        /// Each case leaves out a different attribute, and the error message must name the one that
        /// is missing.
        /// </summary>
        [Theory]
        [InlineData("<Batch compileSupplier=\"YUICompressorCss\"><Files><File>a.css</File></Files></Batch>", "outputFile")]
        [InlineData("<Batch outputFile=\"out.css\"><Files><File>a.css</File></Files></Batch>", "compileSupplier")]
        public void ABatchWithoutARequiredAttributeIsRefused(string xml, string missingAttribute)
        {
            // a.css is never written, so the test passes only if the missing attribute is reported
            // and not a missing file.
            var batchFile = TestFiles.Write(TestFiles.NewFolder(), "batch.xml", xml);

            var error = Assert.Throws<InvalidBatchXmlException>(() => CompileAgentFactory.RunBatch(batchFile));

            Assert.Contains("'" + missingAttribute + "'", error.Message);
        }
    }
}
