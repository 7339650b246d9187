using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DataDoWith
{
    /// <summary>
    /// Symmetric cipher for user names and passwords kept in the database. The key and IV are
    /// fixed, so the same text always gives the same Base64 string and the login can compare them.
    /// </summary>
    public class SymmetricMethod
    {
        private SymmetricAlgorithm m_tCrypto;
        private static readonly byte[] m_bKey = Encoding.ASCII.GetBytes("Gr#7kL2q");   //DES密钥（8字节）
        private static readonly byte[] m_bIV = Encoding.ASCII.GetBytes("h5@Wm9xT");    //初始向量（8字节）

        public SymmetricMethod()
        {
            m_tCrypto = new DESCryptoServiceProvider();
        }

        /// <summary>
        /// Encrypts the UTF-8 bytes of the text (DES, CBC, PKCS7) and returns them as Base64.
        /// </summary>
        public string Encrypto(string Source)
        {
            byte[] bytIn = Encoding.UTF8.GetBytes(Source);
            using (MemoryStream ms = new MemoryStream())
            {
                using (ICryptoTransform encrypto = m_tCrypto.CreateEncryptor(m_bKey, m_bIV))
                using (CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write))
                {
                    cs.Write(bytIn, 0, bytIn.Length);
                    cs.FlushFinalBlock();
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }
}
