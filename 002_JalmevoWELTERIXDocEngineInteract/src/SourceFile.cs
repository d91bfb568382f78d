/*
 * Pairs a file path with a format name in a serializable object; the constructor sets both through
 * the properties, which store the values as given with no checks.
 */
using System;

namespace Jalmevo.WELTERIX.DocEngine.Interaction
{
    [Serializable]
    public class SourceFile: ISourceFile
    {
        private string filePath;

        private string fileFormatName;

        /// <summary>
        /// Null or empty arguments are accepted and kept unchanged, and both values can be replaced
        /// later through the public setters.
        /// </summary>
        public SourceFile(string filePath, string fileFormatName)
        {
            FilePath = filePath;
            FileFormatName = fileFormatName;
        }

        public string FilePath
        {
            get
            {
                return filePath;
            }

            set
            {
                filePath = value;
            }
        }

        public string FileFormatName
        {
            get
            {
                return fileFormatName;
            }

            set
            {
                fileFormatName = value;
            }
        }

    }
}
