using System;
using System.Security.Cryptography;
using System.Text;

namespace RenleRia
{
    // Generic class to handle all of our encryption and decryption
    public class Crypto
    {
        #region Vals

        #region General
        protected const int SALT_LENGTH = 3;
        protected const int RANDOM_SALT_MIN = 0;
        protected const int RANDOM_SALT_MAX = 16;
        protected const int CHAR_START_NUM = 48;
        #endregion

        #region Hashcrypt
        protected const int HASH_MOD = 16;
        protected const int HASH_LENGTH = 13;
        protected const int HASH_STR_LEN = 40;
        protected const int HASH_MOD_OUTPUT = 11;
        protected const int HASH_ADD_OUTPUT = 2;
        #endregion

        #region ARC4
        protected const int ARC4_BOX_LENGTH = 256;
        protected const float ARC4_STR_LENGTH_DECODED_DIV = 0.5f;
        protected const int ARC4_STR_LENGTH_DECODED_MUL = 2;
        protected const int ARC4_EVEN_BIT_CHECKER = 1;
        #endregion
        #endregion

        #region Static Structures

        protected static readonly byte[] s_key_indexes = { 1, 3, 5, 7, 9, 11, 13, 15, 14, 12, 0, 0, 0, 0, 0, 0, 0, 10, 8, 6, 4, 2, 0 }; // CHAR_START_NUM -- only included what we need.

        protected static readonly char[] s_key_codes = { 'F', '0', 'E', '1', 'D', '2', 'C', '3', 'B', '4', 'A', '5', '9', '6', '8', '7' };

        protected static readonly char[] s_key_buf = { 'F', '8', 'H', 'G', 'R', '2', '@', 'F', ':', ';', '1', 'F', ')', 'A', '-', '4', '7', '<', 'C', '*', '%', '8', '4', '-', 'S', '&', 'D', '#', '.', '&', '+', '+', '5', '#', '!', '6', ',', 'A', '+', 'E' };

        protected static readonly byte[] hex_lookup = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 0, 0, 0, 0, 0, 0, 10, 11, 12, 13, 14, 15 };
        #endregion

        // Generates a random string for our salt.
        public static string generate_crypt_salt()
        {
            char[] salt = new char[SALT_LENGTH];

            // set the endpoint to null.
            salt[2] = '\0';

            // append two random characters for the salt.
            salt[0] = s_key_codes[UnityEngine.Random.Range(RANDOM_SALT_MIN, RANDOM_SALT_MAX)];
            salt[1] = s_key_codes[UnityEngine.Random.Range(RANDOM_SALT_MIN, RANDOM_SALT_MAX)];

            return new string(salt);
        }

        // takes the raw key data given 2 random characters in it and a list of strings.
        public static string gc_hash_crypt(string key, string[] data)
        {
            char[] hash_str = new char[HASH_LENGTH];
            int i = 0;
            int hashCount = 0;
            int ki = 0;
            int j, k, srcBuf;
            int hashResult = 0;


            i += s_key_indexes[key[0] - CHAR_START_NUM] * HASH_MOD;
            i += s_key_indexes[key[1] - CHAR_START_NUM];
            hash_str[hashCount++] = s_key_codes[i / HASH_MOD]; // Store highest bit in string.
            hash_str[hashCount++] = s_key_codes[i % HASH_MOD]; // Store lowest bit in string.
            i %= HASH_STR_LEN;

            for (j = 0; j < HASH_STR_LEN; j++)
            {
                srcBuf = 0;

                for (k = 0; k < data.Length; k++)
                {
                    if (ki < data[k].Length)
                        srcBuf += data[k][ki];
                }
                ki++;

                if (hashCount != 0)
                    hashResult += s_key_buf[(srcBuf + hashResult) % HASH_STR_LEN];

                hash_str[hashCount++ % HASH_MOD_OUTPUT + HASH_ADD_OUTPUT] = s_key_codes[(s_key_buf[i++ % HASH_STR_LEN] + srcBuf + hashResult) % HASH_MOD];
            }

            return new string(hash_str);
        }

        // this is the rc4 encryption / decryption of the data.
        protected static bool gc_rc4(ref char[] data, int data_len, string key)
        {
            char[] s = new char[ARC4_BOX_LENGTH];
            char[] k = new char[ARC4_BOX_LENGTH];
            int i;
            int x = 0;
            int y = 0;
            int len = key.Length;

            char c = '\0';
            char d = '\0';

            if (data_len == 0 || data == null || len == 0)
                return false;

            // set up the rc4 tables. The table is a set of 256 characters
            // one containing the key that has gone through a weak algorithm
            // to use the entire box, and one containing the position.
            for (; c < ARC4_BOX_LENGTH; c++)
            {
                k[c] = key[c % len];
                s[c] = c;
            }

            // re-shuffle our rc4 tables using an algorithm of x and y and z
            // keeping track of our x and y pointers.
            for (c = (char)0; c < ARC4_BOX_LENGTH; c++)
            {
                d = (char)((d + s[c] + k[c]) % ARC4_BOX_LENGTH);
                char temp = s[c];
                s[c] = s[d];
                s[d] = temp;
            }

            // loop through the string and decode / encode.
            for (i = 0; i < data_len; i++)
            {
                x = (x + 1) % ARC4_BOX_LENGTH;
                y = (y + s[x]) % ARC4_BOX_LENGTH;
                char temp = s[x];
                s[x] = s[y];
                s[y] = temp;
                char z = s[(s[x] + s[y]) % ARC4_BOX_LENGTH];
                data[i] = (char)(data[i] ^ z);
            }
            s = null;
            k = null;

            return true;
        }

        public static string gc_rc4_decrypt(string encoded, string key)
        {
            int i;

            if (encoded == null || encoded.Length == 0 || key == null || key.Length == 0)
                return String.Empty;

            // If an even bit length string is not sent in return error.
            if ((encoded.Length % 2) != 0)
                return String.Empty;


            // we save 2 characters in memory to 1 so divide the total
            // number to get the new length.
            int buf_len = (int)(encoded.Length * ARC4_STR_LENGTH_DECODED_DIV);
            char[] decoded = new char[buf_len];

            // loop through all of our data and convert the ascii characters
            // into their original 2 character to 1 character hex representation
            byte first, second;
            byte set_count = 0;
            for (i = 0; i < encoded.Length; i++)
            {
                first = hex_lookup[Char.ToUpper(encoded[i++]) - CHAR_START_NUM];
                second = hex_lookup[Char.ToUpper(encoded[i]) - CHAR_START_NUM];
                decoded[set_count++] = (char)((first << 4) | second);
            }

            // let the rc4 handle the decrypting
            if (!gc_rc4(ref decoded, decoded.Length, key))
                return String.Empty;

            return Encoding.UTF8.GetString(Array.ConvertAll(decoded, c => (byte)c));
        }

        // encrypts the returns a string representation of the hex
        // of the data.
        public static string gc_rc4_encrypt(string decoded, string key)
        {
            char[] encoded;
            int i;
            string output = String.Empty;

            if (decoded == null || decoded.Length == 0 || key == null || key.Length == 0)
                return String.Empty;

            encoded = Array.ConvertAll(Encoding.UTF8.GetBytes(decoded), b => (char)b);

            if (!gc_rc4(ref encoded, encoded.Length, key))
                return String.Empty;

            // Format the output into a string of the raw hex output.
            for (i = 0; i < encoded.Length; i++)
            {
                output += String.Format("{0:X2}", (ushort)encoded[i]);
            }

            return output;
        }


        // Generic function to return an MD5 key of what is put in.
        public static string gc_md5(string to_encrypt)
        {
            using MD5 md5 = MD5.Create();

            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(to_encrypt));

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }

            return sb.ToString();
        }
    }
}
