using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace SollaNix.Herramientas
{
    /// <summary>
    /// Sends text (ticket lines and ESC/POS commands) to a printer as a raw job, without a driver
    /// in between. The job goes through CUPS: "lp -d printerName -o raw", data on standard input.
    /// </summary>
    public static class RawPrinterHelper
    {
        #region Declaracion de Variables

        // Longest wait for lp to queue the job.
        private const int C_EsperaMilisegundos = 30000;

        #endregion

        #region Metodos

        /// <summary>
        /// Queues pData on printerName (the system default printer when the name is empty). The
        /// text is sent as single-byte Windows-1252, one byte per character, so ESC/POS codes pass
        /// unchanged. Returns true when lp accepted the job; false when lp failed, was not found or
        /// did not end in time.
        /// </summary>
        public static bool SendStringToPrinter(string printerName, string data)
        {
            try
            {
                byte[] bytes = ObtenerCodificacion().GetBytes(data ?? "");

                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = "lp",
                    Arguments = string.IsNullOrWhiteSpace(printerName)
                        ? "-o raw"
                        : "-d \"" + printerName.Trim().Replace("\"", "\\\"") + "\" -o raw",
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };

                using (Process process = new Process { StartInfo = startInfo })
                {
                    process.Start();
                    // Output is drained in the background so lp never blocks on a full pipe.
                    process.OutputDataReceived += (s, e) => { };
                    process.ErrorDataReceived += (s, e) => { };
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();

                    Stream entrada = process.StandardInput.BaseStream;
                    entrada.Write(bytes, 0, bytes.Length);
                    entrada.Flush();
                    process.StandardInput.Close();

                    if (!process.WaitForExit(C_EsperaMilisegundos))
                    {
                        try { process.Kill(); } catch (Exception) { }
                        return false;
                    }
                    return process.ExitCode == 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static Encoding ObtenerCodificacion()
        {
            try
            {
                return Encoding.GetEncoding(1252);
            }
            catch (Exception)
            {
                // ISO-8859-1 also maps each char below 256 to one byte.
                return Encoding.GetEncoding(28591);
            }
        }

        #endregion
    }
}
