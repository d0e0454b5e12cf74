/*
 * Checks RC4 against a fixed test vector, round trips through hex, and the empty-input and
 * odd-length cases. It also checks the salted crypt hash and MD5.
 */
using RenleRia;
using Xunit;

public class CryptoTests
{
    [Fact]
    public void rc4_matches_the_known_vector_and_round_trips()
    {
        string encoded = Crypto.gc_rc4_encrypt("Plaintext", "Key");

        // The output is uppercase hex with two characters per byte, so 9 bytes of "Plaintext" give
        // 18 characters.
        Assert.Equal("BBF316E8D940AF0AD3", encoded);
        // Decrypting also accepts lowercase hex.
        Assert.Equal("Plaintext", Crypto.gc_rc4_decrypt(encoded.ToLower(), "Key"));
        Assert.Equal("Привет, ü", Crypto.gc_rc4_decrypt(Crypto.gc_rc4_encrypt("Привет, ü", "Key"), "Key"));
    }

    [Fact]
    public void rc4_refuses_empty_input_and_odd_length()
    {
        // An empty key, a null text and a hex string of odd length each return "" instead of
        // throwing.
        Assert.Equal("", Crypto.gc_rc4_encrypt("Plaintext", ""));
        Assert.Equal("", Crypto.gc_rc4_encrypt(null, "Key"));
        Assert.Equal("", Crypto.gc_rc4_decrypt("BBF", "Key"));
    }

    [Fact]
    public void hash_crypt_starts_with_its_salt_and_follows_the_data()
    {
        string salt = Crypto.generate_crypt_salt();
        string hash = Crypto.gc_hash_crypt(salt, new string[] { "player", "1200" });

        // The hash is always 13 characters, and its first two are the salt.
        Assert.Equal(13, hash.Length);
        Assert.StartsWith(salt.Substring(0, 2), hash);
        Assert.Equal(hash, Crypto.gc_hash_crypt(salt, new string[] { "player", "1200" }));
        Assert.NotEqual(hash, Crypto.gc_hash_crypt(salt, new string[] { "player", "1201" }));
    }

    [Fact]
    public void md5_is_lowercase_hex()
    {
        // MD5 of "abc", written as lowercase hex.
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Crypto.gc_md5("abc"));
    }
}
