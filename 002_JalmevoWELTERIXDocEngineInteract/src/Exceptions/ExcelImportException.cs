/*
 * Defines a serializable exception type with the four usual constructors, each passing its
 * arguments unchanged to the base Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Jalmevo.WELTERIX.DocEngine.Interaction.Exceptions
{
    [Serializable]
    public class ExcelImportException : Exception
    {
        public ExcelImportException() { }
        public ExcelImportException(string message) : base(message) { }
        public ExcelImportException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Used during deserialization to restore the message and inner exception stored in the
        /// SerializationInfo.
        /// </summary>
        protected ExcelImportException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
