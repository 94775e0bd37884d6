using System;
using System.Linq;
using System.Xml.Linq;

namespace Zalnolia.SE.UICompiler.Core.Batch
{
	/// <summary>
	/// Writes an Arguments object out as a batch XML file. The constructor builds a Batch element
	/// that holds the supplier, the option, the output file and one File node for each input path.
	/// CreateBatchFile then saves that element through the file provider. The XML is built only
	/// once, so changes made to the Arguments after construction are not saved.
	/// </summary>
	public class BatchPersistor
	{
		public BatchPersistor(string batchFile, Arguments arguments) :
			this(batchFile, arguments, new FileProvider())
		{
		}
		public BatchPersistor(string batchFile, Arguments arguments, IFileProvider fileProvider)
		{
			if (string.IsNullOrEmpty(batchFile))
				throw new ArgumentNullException("batchFile");

			if (arguments == null)
				throw new ArgumentNullException("arguments");

			if (fileProvider == null)
				throw new ArgumentNullException("fileProvider");

			_batchFile = batchFile;
			_arguments = arguments;
			_fileProvider = fileProvider;

			SetupXElement();
		}

		private string _batchFile;
		private Arguments _arguments;
		private XElement _xElement;
		private IFileProvider _fileProvider;

		private void SetupXElement()
		{
			// Starting from a fixed template keeps the attribute order as compileSupplier,
			// compileOption, outputFile, followed by the Files node.
			_xElement = XElement.Parse(@"<Batch compileSupplier="""" compileOption="""" outputFile=""""><Files/></Batch>");

			_xElement.Attribute("compileSupplier").Value = _arguments.CompileType.Supplier.ToString();
			// Setting an attribute Value to null throws, so a compiler without options saves an
			// empty option, and the output name must be set first.
			_xElement.Attribute("compileOption").Value = _arguments.CompileOption ?? string.Empty;
			_xElement.Attribute("outputFile").Value = _arguments.CompiledFileName;

			foreach (string file in _arguments.Files)
			{
				_xElement.Descendants("Files").First().Add(new XElement("File", file));
			}
		}

		public bool CreateBatchFile()
		{
			// With the default FileProvider, any existing file at this path is overwritten with
			// the XML text.
			_fileProvider.SaveToFile(_batchFile, _xElement.ToString());

			return true;
		}
	}
}
