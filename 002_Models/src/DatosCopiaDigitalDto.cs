/*
 * Plain property bag with no logic; every reference-type property stays null until a caller sets
 * it.
 */
using System.Collections.Generic;

namespace Models
{
    /// <summary>
    /// Data used to build the digital copy (PDF) of an invoice or note.
    /// </summary>
    public class DatosCopiaDigitalDto
    {
        public string cadenaQr { get; set; }
        public string ciudadSucursal { get; set; }
        public int codigoSucursal { get; set; }
        public string DireccionSucursal { get; set; }
        /// <summary>
        /// Carried as a string, so the date arrives already formatted by whoever fills it.
        /// </summary>
        public string fechaEmision { get; set; }
        /// <summary>
        /// Null by default, not an empty list, until assigned.
        /// </summary>
        public List<HomologacionMostrarDatosDto> HomologacionMostrarDatosDtos { get; set; }
        public string nitEmisor { get; set; }
        public int numeroFactura { get; set; }
        public string pathArchivo { get; set; }
        public string razonSocialEmisor { get; set; }
        public string rutaArchivoQR { get; set; }
        public string telefonoSucursal { get; set; }
        public byte tipoEmision { get; set; }
    }
}
