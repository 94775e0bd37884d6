/*
 * Checks the in-process CSS and JavaScript compressors in three ways. Whole files are joined into
 * one output file through the shared test helper, single sources are compressed through a stream
 * agent, and a Closure stream type is refused. The expected strings pin the exact minified text,
 * so a change in the minifier's output breaks these tests.
 */
using System;
using System.IO;
using System.Text;
using Xunit;
using Zalnolia.SE.UICompiler.Core;

namespace Zalnolia.SE.UICompiler.Tests
{
    /// <summary>
    /// The in-process CSS and JavaScript compressors, on files and on streams.
    /// </summary>
    public class CompressorTests
    {
        [Fact]
        public void CompressesCssFilesJoinedIntoTheOutputFile()
        {
            var folder = TestFiles.NewFolder();
            var output = Path.Combine(folder, "out.css");

            // The comment and the extra spaces go, #ff0000 becomes #f00 and 0px becomes 0. The two
            // files are joined in order with nothing between them.
            var result = TestFiles.Compile(CompileType.YUICompressorCss, null, output,
                TestFiles.Write(folder, "a.css", "body {\n  color: #ff0000;\n}\n"),
                TestFiles.Write(folder, "b.css", "/* note */\n.title  {  margin : 0px ; }\n"));

            Assert.True(result.Success, result.StatusMessage);
            Assert.Equal("body{color:#f00}.title{margin:0}", File.ReadAllText(output));
            // The factor must lie strictly between 0 and 1 for this shrinking input.
            Assert.True(result.CompressFactor > 0 && result.CompressFactor < 1);
        }

        [Fact]
        public void CompressesJavaScriptFilesJoinedIntoTheOutputFile()
        {
            var folder = TestFiles.NewFolder();
            var output = Path.Combine(folder, "out.js");

            var result = TestFiles.Compile(CompileType.YUICompressorJavaScript, null, output, TestFiles.TwoScripts(folder));

            Assert.True(result.Success, result.StatusMessage);
            // The parameter name becomes n, the message variable is inlined, the line comment is
            // dropped and no final semicolon is written.
            Assert.Equal("function greet(n){return\"Hello, \"+n}alert(greet(\"world %41\"))", File.ReadAllText(output));
        }

        /// <summary>
        /// In the JavaScript case the constant 1 + 2 is folded to 3.
        /// </summary>
        [Theory]
        [InlineData(CompileSupplier.YUICompressorCss, CompileEntityType.Css, "p  {  color : red ; }", "p{color:#f00}")]
        [InlineData(CompileSupplier.YUICompressorJavaScript, CompileEntityType.JavaScript, "var  count = 1 + 2 ;", "var count=3")]
        public void CompressesAStream(CompileSupplier supplier, CompileEntityType entityType, string source, string expected)
        {
            var factory = CompileAgentFactory.CreateAgentFactory(CompileType.FromSupplier(supplier));
            var agent = factory.CreateStreamCompilerAgent(new StreamCompileType(supplier, entityType, false));
            var output = new MemoryStream();

            agent.Compile(new MemoryStream(Encoding.UTF8.GetBytes(source)), output);

            // ToArray reads the whole buffer whatever the stream's position.
            Assert.Equal(expected, Encoding.UTF8.GetString(output.ToArray()));
        }

        [Fact]
        public void AClosureStreamTypeIsRefused()
        {
            var factory = CompileAgentFactory.CreateAgentFactory(CompileType.ClosureCompilerREST);

            // A factory made for the REST compiler throws when asked for a stream agent.
            Assert.Throws<InvalidOperationException>(() => factory.CreateStreamCompilerAgent(
                new StreamCompileType(CompileSupplier.ClosureCompilerREST, CompileEntityType.JavaScript, true)));
        }
    }
}
