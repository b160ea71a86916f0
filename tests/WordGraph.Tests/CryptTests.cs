/*
 * Checks that a mixed Japanese and Latin password comes back with the same key and not with
 * another key.
 */
using System.Security.Cryptography;
using Util.Security;
using Xunit;

namespace WordGraph.Tests
{
    public class CryptTests
    {
        [Fact]
        public void EncryptThenDecryptGivesThePasswordBackOnlyWithTheSameKey()
        {
            byte[] data = EncryptPassword.Encrypt("ぱすword1", "KEY");
            Assert.Equal("ぱすword1", EncryptPassword.Decrypt(data, "KEY"));
            string wrong = null;
            // Throwing and returning other text both pass; after a throw, wrong stays null.
            try { wrong = EncryptPassword.Decrypt(data, "OTHER"); } catch (CryptographicException) { }
            Assert.NotEqual("ぱすword1", wrong);
        }
    }
}
