using System;

namespace Zalnolia.SE.UICompiler.Core.Batch
{
	/// <summary>
	/// Reports a batch XML file that lacks an expected node or attribute. The message text is built
	/// only when Message is read.
	/// </summary>
	public class InvalidBatchXmlException : Exception
	{
		public InvalidBatchXmlException() : base() 
		{
		}

		public InvalidBatchXmlException(string expectedNode)
		{
			_expectedNode = expectedNode;
		}

		public InvalidBatchXmlException(string expectedNode, string expectedAttribute)
		{
			_expectedNode = expectedNode;
			_expectedAttribute = expectedAttribute;
		}

		private string _message;
		private string _expectedNode;
		private string _expectedAttribute;

		public override string Message
		{
			get 
			{
				_message = string.Empty;

				// The attribute wording needs both names; otherwise only the node is named. For
				// example, new InvalidBatchXmlException("Files") reads "Batch xml does not contain
				// node 'Files' as expected".
				if (!string.IsNullOrEmpty(_expectedNode) && !string.IsNullOrEmpty(_expectedAttribute))
					return string.Format("Batch xml does not contain attribute '{0}' on node '{1}' as expected", _expectedAttribute, _expectedNode);
				else
					return string.Format("Batch xml does not contain node '{0}' as expected", _expectedNode);
			}
		}
	}
}
