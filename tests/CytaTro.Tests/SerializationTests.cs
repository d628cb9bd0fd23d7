using System;
using System.Linq;
using CytaTro.Server.DraroTec;
using Xunit;

namespace CytaTro.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void SerializableDictionaryRoundTrips()
        {
            // "<2>" checks that values needing XML escaping round trip.
            SerializableDictionary<string, string> filled = new SerializableDictionary<string, string> { { "a", "1" }, { "b", "<2>" } };

            SerializableDictionary<string, string> read = SharedUtils.Deserialize<SerializableDictionary<string, string>>(SharedUtils.RemovePreamble(SharedUtils.Serialize(filled)));
            // An empty dictionary must come back empty rather than fail.
            SerializableDictionary<string, string> empty = SharedUtils.Deserialize<SerializableDictionary<string, string>>(SharedUtils.RemovePreamble(SharedUtils.Serialize(new SerializableDictionary<string, string>())));

            // Sorted by key, so the result does not depend on the dictionary's enumeration order.
            Assert.Equal(filled.OrderBy(p => p.Key), read.OrderBy(p => p.Key));
            Assert.Empty(empty);
        }

        [Fact]
        public void SerializableExceptionKeepsMessageInnerMessageAndStackTrace()
        {
            Exception original;
            try
            {
                throw new InvalidOperationException("outer", new ArgumentException("inner"));
            }
            catch (Exception ex)
            {
                original = ex;
            }

            SerializableException serializable = SerializableException.FromException(original);
            // The rebuilt exception is always a DraroTecException; the original type survives only
            // as a name.
            DraroTecException rebuilt = serializable.ToException();

            Assert.Equal(typeof(InvalidOperationException).FullName, serializable.OriginalExceptionTypeName);
            Assert.Equal("outer", rebuilt.Message);
            // Contains, because the rebuilt inner message may carry more than the original text.
            Assert.Contains("inner", rebuilt.InnerException.Message);
            Assert.Equal(original.StackTrace, rebuilt.StackTrace);
            Assert.Null(SerializableException.FromException(null));
        }

        [Fact]
        public void EncodedFilenameRoundTripsNamesWithSeparatorAndSlash()
        {
            Guid server = Guid.NewGuid(), document = Guid.NewGuid();
            string name = "reports/q1\u0019final";

            string filename = new DocStoreEncodedFilename(server, document, name).ToFilename();
            DocStoreEncodedFilename read = DocStoreEncodedFilename.FromFilename(filename);

            Assert.True(DocStoreEncodedFilename.IsServerFilename(filename));
            Assert.Equal(1, filename.Count(c => c == '\u0019') - 1);
            Assert.Equal(server, read.DraroTecID);
            Assert.Equal(document, read.DocumentID);
            Assert.Equal(name, read.DocumentName);
            Assert.False(DocStoreEncodedFilename.IsServerFilename(null));
        }

        [Fact]
        public void EncodedFilenameWithoutNameThrowsWithErrorData()
        {
            DocStoreEncodedFilename entry = new DocStoreEncodedFilename(Guid.NewGuid(), Guid.NewGuid(), null);

            // A null name makes ToFilename throw ArgumentNullException, carrying the entry's
            // ToString and an empty string as error data.
            ArgumentNullException ex = Assert.Throws<ArgumentNullException>(() => entry.ToFilename());

            Assert.Equal(entry.ToString(), ex.Data["ErrorData0"]);
            Assert.Equal("", ex.Data["ErrorData1"]);
        }
    }
}
