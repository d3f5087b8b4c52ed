using System;

namespace Models
{
    /// <summary>
    /// Mail server, addresses, text and attachments for sending an invoice by mail.
    /// </summary>
    public class DatosEnvioEmailDto
    {
        public string ArchivoAdjunto1 { get; set; }
        public string ArchivoAdjunto2 { get; set; }
        public string Asunto { get; set; }
        public string DeEmail { get; set; }
        public string Empresa { get; set; }
        public DateTime FechaEnvio { get; set; }
        public string HostSmtp { get; set; }
        public string MensajeCorreo { get; set; }
        public string ParaEmail { get; set; }
        public string Password { get; set; }
        public int Puerto { get; set; }
        public string urlFac { get; set; }
    }
}
