using System;
using System.Security.Cryptography;
using System.Text;

namespace Herramientas
{
    /// <summary>
    /// Reversible cipher for the passwords the program sends or keeps: the login password goes to
    /// the Web API encrypted, and the SMTP password (config key WPASSWROD_MAIL) is stored
    /// encrypted. AES-256 in CBC mode with PKCS7 padding, UTF-8 text and Base64 output. Key and IV
    /// are fixed, so the same text always gives the same cipher text and the server can compare
    /// or decrypt it with the same two values.
    /// </summary>
    public static class Seguridad
    {
        #region Declaracion de Variables

        // "SollaNix-Seguridad-Clave-AES-256" in ASCII (32 bytes).
        private static readonly byte[] _Clave = Encoding.ASCII.GetBytes("SollaNix-Seguridad-Clave-AES-256");
        // "SollaNix-IV-2024" in ASCII (16 bytes).
        private static readonly byte[] _VectorInicio = Encoding.ASCII.GetBytes("SollaNix-IV-2024");

        #endregion

        #region Metodos

        /// <summary>
        /// Returns the Base64 cipher text of pTexto. Null or empty text is returned unchanged.
        /// </summary>
        public static string Encrypt(string pTexto)
        {
            if (string.IsNullOrEmpty(pTexto))
                return pTexto;

            using (Aes aes = CrearAes())
            using (ICryptoTransform cifrador = aes.CreateEncryptor())
            {
                byte[] datos = Encoding.UTF8.GetBytes(pTexto);
                byte[] cifrado = cifrador.TransformFinalBlock(datos, 0, datos.Length);
                return Convert.ToBase64String(cifrado);
            }
        }

        /// <summary>
        /// Reverses Encrypt. Null or empty text is returned unchanged; text that is not a cipher
        /// text of this class throws, with the reason in the message.
        /// </summary>
        public static string Decrypt(string pTextoCifrado)
        {
            if (string.IsNullOrEmpty(pTextoCifrado))
                return pTextoCifrado;

            try
            {
                using (Aes aes = CrearAes())
                using (ICryptoTransform descifrador = aes.CreateDecryptor())
                {
                    byte[] cifrado = Convert.FromBase64String(pTextoCifrado.Trim());
                    byte[] datos = descifrador.TransformFinalBlock(cifrado, 0, cifrado.Length);
                    return Encoding.UTF8.GetString(datos);
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
            {
                throw new Exception("No se pudo descifrar el texto: " + ex.Message, ex);
            }
        }

        private static Aes CrearAes()
        {
            Aes aes = Aes.Create();
            aes.KeySize = 256;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = _Clave;
            aes.IV = _VectorInicio;
            return aes;
        }

        #endregion
    }
}
