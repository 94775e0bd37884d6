/*
 * Reads a batch description from a file and turns the root element's attributes and its File
 * elements into settings for a compile run. The constructor parses the whole text at once and
 * fills every property before returning. A missing required attribute or File element therefore
 * surfaces as InvalidBatchXmlException during construction. Once built, DecorateArguments copies
 * the option, output name and file list onto an Arguments object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Zalnolia.SE.UICompiler.Core.Batch
{
    /// <summary>
    /// Encapsulates batch xml
    /// </summary>
    public class BatchJob
    {
        private string _batchFilePath;
        private XElement _xElement;

        public BatchJob(string batchFilePath)
            : this(batchFilePath, new FileProvider())
        {
        }

        /// <summary>
        /// Constructor (for testing)
        /// </summary>
        /// <param name="batchFilePath">Path to the batch file</param>
        /// <param name="fileProvider">For testing, provides file providing facilities</param>

        public BatchJob(String batchFilePath, IFileProvider fileProvider)
        {
            if (String.IsNullOrEmpty(batchFilePath))
                throw new ArgumentNullException("batchFilePath");


            _batchFilePath = batchFilePath;

            // The file provider supplies the full text, and XElement.Parse throws on malformed
            // XML. The parsed root is kept for the Set methods that ParseElement calls next.
            _xElement = XElement.Parse(fileProvider.ReadFileToEnd(batchFilePath));

            ParseElement();
        }


        /// <summary>
        /// The checks run in this order, so a batch lacking both compileSupplier and outputFile
        /// reports compileSupplier first. The optional compileOption is read last and never fails.
        /// </summary>
        private void ParseElement()
        {
            SetCompileType();
            SetFiles();
            SetOutputFile();
            SetCompileOption();
        }

        private void Throw(String expectedNode)
        {
            throw new InvalidBatchXmlException(expectedNode);
        }

        private void Throw(String expectedNode, String expectedAttribute)
        {
            throw new InvalidBatchXmlException(expectedNode, expectedAttribute);
        }

        private void SetCompileType()
        {
            if (_xElement.Attribute("compileSupplier") != null)
            {
                // Enum.Parse matches the attribute text against CompileSupplier member names
                // case-sensitively. An unknown name throws ArgumentException, not
                // InvalidBatchXmlException.
                CompileSupplier supplier = (CompileSupplier)Enum.Parse(typeof(CompileSupplier), _xElement.Attribute("compileSupplier").Value);
                this.CompileType = CompileType.FromSupplier(supplier);
            }
            else
            {
                Throw("/Batch", "compileSupplier");
            }
        }

        private void SetCompileOption()
        {
            if (_xElement.Attribute("compileOption") != null)
            {
                this.CompileOption = _xElement.Attribute("compileOption").Value;
            }
        }

        /// <summary>
        /// Set all the files in the instance of this class, searching the xml
        /// </summary>
        private void SetFiles()
        {
            List<String> files = new List<string>();

            // Descendants matches File elements at any depth under the root, not only under a
            // BatchFiles parent. Each element's Value is its concatenated text, so an empty File
            // element adds an empty string.
            var fileElements = _xElement.Descendants("File");

            if (!fileElements.Any())
            {
                Throw("/BatchFiles/File");
                return;
            }

            foreach (var fileElement in fileElements)
            {
                files.Add(fileElement.Value);
            }

            this.Files = files;
        }

        private void SetOutputFile()
        {
            XAttribute outputFileAttribute = _xElement.Attribute("outputFile");
            if (outputFileAttribute == null)
            {
                Throw("/Batch", "outputFile");
                return;
            }

            this.OutputFile = outputFileAttribute.Value;
        }

        /// <summary>
        /// Decorates batch xml with overriding values
        /// (for example overrides the original compiled file)
        /// </summary>
        /// <param name="arguments"></param>
        public void DecorateArguments(Arguments arguments)
        {
            // CompileOption is copied even when the batch had no compileOption attribute, so any
            // option already on arguments is replaced with null.
            arguments.CompileOption = this.CompileOption;
            arguments.CompiledFileName = OutputFile;

            // Files are added to arguments.Files without clearing it first, so entries already
            // there are kept alongside the batch's files.
            foreach (var file in Files)
            {
                arguments.Files.Add(file);
            }
        }

        public CompileType CompileType
        {
            get;
            private set;
        }

        public String CompileOption
        {
            get;
            private set;
        }


        public IEnumerable<String> Files
        {
            get;
            private set;
        }


        public String OutputFile
        {
            get;
            private set;
        }



    }
}
