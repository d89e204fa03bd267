using CyviRix;
using Xunit;

namespace BelmeRo.Tests
{
    public class EncryptionTests
    {
        // Leads keep a driver's licence number and SSN encrypted; the carriers decrypt them to fill forms.
        [Fact]
        public void StoredLicenceNumberDecryptsToWhatWasEntered()
        {
            string stored = Encryption.EncryptIt("D123-456-78-901-0");

            Assert.NotEqual("D123-456-78-901-0", stored);
            Assert.Equal("D123-456-78-901-0", Encryption.DecryptIt(stored));
        }
    }
}
