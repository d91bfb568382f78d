/*
 * Holds the outcome of one conversion, a success flag and a file path, as two plain read-write
 * properties over their own fields, and is marked serializable.
 */
using System;

namespace Jalmevo.WELTERIX.DocEngine.Interaction
{
    [Serializable]
    public class DocumentConverterResult : IDocumentConverterResult
    {
        private bool _converted;

        private string filePath;

                                        
		public bool Result
		{
			get { return _converted; }
			set { _converted = value; }
		}

                                
		public string FilePath
		{
			get { return filePath; }
			set { filePath = value; }
		}
	}
}
