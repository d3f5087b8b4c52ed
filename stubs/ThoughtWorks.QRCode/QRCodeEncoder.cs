// Stand-in for ThoughtWorks.QRCode, written for SollaNix from its one caller
// (Sfe_Funciones.GenerarQR), with only the members the program calls. QRCoder computes the QR
// matrix; the bitmap is drawn here with System.Drawing, QRCodeScale pixels per module.
using System;
using System.Drawing;
using System.Text;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }
        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;
        public int QRCodeScale { get; set; } = 4;
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;
        /// <summary>0 lets the encoder pick the smallest version that holds the text.</summary>
        public int QRCodeVersion { get; set; } = 7;
        public Color QRCodeBackgroundColor { get; set; } = Color.White;
        public Color QRCodeForegroundColor { get; set; } = Color.Black;

        public Bitmap Encode(string content, Encoding encoding)
        {
            if (content == null) throw new ArgumentNullException(nameof(content));
            var nivel = (QRCodeGenerator.ECCLevel)Enum.Parse(typeof(QRCodeGenerator.ECCLevel), QRCodeErrorCorrect.ToString());
            // The program asks for BYTE mode with UTF-8: forceUtf8 keeps QRCoder in byte mode with
            // UTF-8 bytes and no ECI header. Another encoding is written as ISO-8859-1.
            bool utf8 = encoding == null || encoding.WebName == "utf-8";
            var version = QRCodeVersion >= 1 && QRCodeVersion <= 40 ? QRCodeVersion : -1;
            using (var gen = new QRCodeGenerator())
            using (var datos = gen.CreateQrCode(content, nivel, forceUtf8: utf8, utf8BOM: false,
                       eciMode: utf8 ? QRCodeGenerator.EciMode.Default : QRCodeGenerator.EciMode.Iso8859_1,
                       requestedVersion: version))
            {
                // ModuleMatrix already includes the 4-module quiet zone.
                var matriz = datos.ModuleMatrix;
                int n = matriz.Count;
                int escala = Math.Max(1, QRCodeScale);
                var bmp = new Bitmap(n * escala, n * escala);
                using (var g = Graphics.FromImage(bmp))
                using (var frente = new SolidBrush(QRCodeForegroundColor))
                {
                    g.Clear(QRCodeBackgroundColor);
                    for (int y = 0; y < n; y++)
                        for (int x = 0; x < n; x++)
                            if (matriz[y][x])
                                g.FillRectangle(frente, x * escala, y * escala, escala, escala);
                }
                return bmp;
            }
        }
    }
}
