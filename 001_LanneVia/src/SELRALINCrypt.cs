/*
 * Turns strings into Base64 text with DES encryption and back again, using one key given to the
 * constructor. The key string's ASCII bytes serve as both the DES key and the IV, so the same text
 * and key always produce the same output. Each call builds its own provider and streams, so an
 * instance holds nothing but the key bytes.
 */
using System;
using System.Text;

using System.Security.Cryptography;

namespace LanneVia
{
    class SELRALINCrypt
    {
        #region Constructor
        //=================================================================
        // Constructor
        //=================================================================
        //
        // Input    :  strKey   - key
        //
        //=================================================================
        public SELRALINCrypt(string strKey)
        {
            // ASCII gives one byte per character, so the key string needs exactly 8 characters to
            // pass the check in Encrypt.
            Skey = System.Text.Encoding.ASCII.GetBytes(strKey);
        }

        #endregion

        #region Method
        //=================================================================
        // 데이터를 암호화 (Encoding)
        //=================================================================
        //
        // p_data   - 암호화할 데이터
        //
        //=================================================================
        public string Encrypt(string p_data)
        {
            if (Skey.Length != 8)
            {
                throw new Exception("Invalid key. Key length must be 8 byte.");
            }

            DESCryptoServiceProvider l_cryptos = new DESCryptoServiceProvider();
            l_cryptos.Key = Skey;
            l_cryptos.IV = Skey;

            System.IO.MemoryStream l_memstream = new System.IO.MemoryStream();
            CryptoStream l_cryptostream = new CryptoStream(l_memstream, l_cryptos.CreateEncryptor(), CryptoStreamMode.Write);

            byte[] l_data = System.Text.Encoding.UTF8.GetBytes(p_data.ToCharArray());

            l_cryptostream.Write(l_data, 0, l_data.Length);
            // FlushFinalBlock pads to the 8-byte DES block: 3 UTF-8 bytes become 8 encrypted bytes
            // (12 Base64 characters), and exactly 8 bytes become 16 (24 characters).
            l_cryptostream.FlushFinalBlock();

            return Convert.ToBase64String(l_memstream.ToArray());
        }

        //=================================================================
        // 암호화된 데이터 복원 (Decoding)
        //=================================================================
        //
        // p_data    - 복원할 데이터
        //
        //=================================================================
        public string Decrypt(string p_data)
        {
            DESCryptoServiceProvider l_cryptos = new DESCryptoServiceProvider();
            l_cryptos.Key = Skey;
            l_cryptos.IV = Skey;

            System.IO.MemoryStream l_memstream = new System.IO.MemoryStream();

            CryptoStream l_cryptostream = new CryptoStream(l_memstream, l_cryptos.CreateDecryptor(), CryptoStreamMode.Write);

            // Text that isn't valid Base64 throws here; a wrong key or cut-off data usually throws
            // at FlushFinalBlock when the padding fails to check.
            byte[] l_data = Convert.FromBase64String(p_data);

            l_cryptostream.Write(l_data, 0, l_data.Length);
            l_cryptostream.FlushFinalBlock();

            System.Text.Encoding l_encode = System.Text.Encoding.UTF8;

            // The bytes are read as UTF-8, matching how Encrypt encoded its input.
            return l_encode.GetString(l_memstream.ToArray());
        }

        #endregion

        #region Member Variable
        /** Private member variable */
        private byte[] Skey = new byte[8];
        #endregion
    }
}
