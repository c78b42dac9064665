/*
 * Encrypts and decrypts strings with TripleDES using a key derived from a passphrase, so two
 * instances built from the same passphrase can read each other's output. The constructor sets the
 * key and IV once; EncryptData turns UTF-16 text into Base64 ciphertext, and DecryptData undoes
 * those steps in reverse order.
 */
using System;

using System.IO;
using System.Security.Cryptography;
using System.Text;
namespace DBCompact
{
	// A Wrapper for cryptography on strings.  
	// It allows you to enter a key to encrypt and decrypt strings.
	public class Simple3Des
	{

		// define the triple des provider
		private TripleDESCryptoServiceProvider TripleDes;

		/// <summary>
		/// SHA-1 yields 20 bytes, and Array.Resize fits them to length. A 24-byte TripleDES key
		/// keeps all 20 and gets 4 zero bytes appended, while an 8-byte IV keeps only the first 8.
		/// </summary>
		private byte[] TruncateHash(string key, int length)
		{
			var sha1CryptoServiceProvider = new SHA1CryptoServiceProvider();
			// Hash the key.
			byte[] keyBytes = Encoding.Unicode.GetBytes(key);
			byte[] hash = sha1CryptoServiceProvider.ComputeHash(keyBytes);
			// Truncate or pad the hash.
			Array.Resize(ref hash, length);
			return hash;
		}

		public Simple3Des(string key)
		{
			// Initialize the crypto provider.
			TripleDes = new TripleDESCryptoServiceProvider();
			TripleDes.Key = TruncateHash(key, TripleDes.KeySize / 8);
			// The IV comes from a constant input, so every instance gets the same IV, which lets
			// separate instances decrypt each other's data.
			TripleDes.IV = TruncateHash("", TripleDes.BlockSize / 8);
		}

		public string EncryptData(string plaintext)
		{

			// Convert the plaintext string to a byte array.
			byte[] plaintextBytes = Encoding.Unicode.GetBytes(plaintext);

			// Create the stream.
			MemoryStream ms = new MemoryStream();
			// Create the encoder to write to the stream.
			CryptoStream encStream = new CryptoStream(ms, TripleDes.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);

			// Use the crypto stream to write the byte array to the stream.
			encStream.Write(plaintextBytes, 0, plaintextBytes.Length);
			// Writes the padded last block; without it ms.ToArray would miss the trailing
			// ciphertext.
			encStream.FlushFinalBlock();

			// Convert the encrypted stream to a printable string.
			return Convert.ToBase64String(ms.ToArray());
		}

		public string DecryptData(string encryptedtext)
		{
			byte[] encryptedBytes = Convert.FromBase64String(encryptedtext);

			// Create the stream.
			var ms = new MemoryStream();
			// Create the decoder to write to the stream.
			var decStream = new CryptoStream(ms, TripleDes.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write);

			// Use the crypto stream to write the byte array to the stream.
			decStream.Write(encryptedBytes, 0, encryptedBytes.Length);
			// Ciphertext made with another passphrase, or altered, fails here with a
			// CryptographicException; malformed Base64 fails earlier, at FromBase64String.
			decStream.FlushFinalBlock();

			// Convert the plaintext stream to a string.
			return Encoding.Unicode.GetString(ms.ToArray());

		}

		public sealed class Marker
		{
			public Marker()
			{
			}
		}
	}
}
