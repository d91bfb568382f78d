/*
 * Checks that the interaction data types survive a binary serialization round trip. Copy writes a
 * value to a memory stream with BinaryFormatter and reads it back, and each test either compares
 * the copy with the original or expects serialization itself to fail.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Jalmevo.WELTERIX.DocEngine.Interaction;
using Jalmevo.WELTERIX.DocEngine.Interaction.Exceptions;
using Xunit;

namespace Tests
{
    public class ConverterDataTests
    {
        private static T Copy<T>(T value)
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, value);
                // Rewinds the stream before reading, because Serialize leaves the position at the
                // end. The cast assumes the object read back has the type that was written.
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void ConverterDataComesBackWholeFromABinaryCopy()
        {
            var result = Copy(new DocumentConverterResult { Result = true, FilePath = "out/report.pdf" });
            Assert.True(result.Result);
            Assert.Equal("out/report.pdf", result.FilePath);

            var source = Copy(new SourceFile("in/scan.tiff", "multi-tiff"));
            Assert.Equal("in/scan.tiff", source.FilePath);
            Assert.Equal("multi-tiff", source.FileFormatName);

            Assert.Equal("bad sheet", Copy(new ExcelImportException("bad sheet")).Message);
        }

        [Fact]
        public void TemplateMetaInfoRequestIsRefusedByBinarySerialization()
        {
            // Unlike the types above, this request is expected to throw while it is being
            // serialized, so Copy never reaches Deserialize.
            Assert.Throws<SerializationException>(() => Copy(new TemplateMetaInfoRequest { Knd = "1151001" }));
        }
    }
}
