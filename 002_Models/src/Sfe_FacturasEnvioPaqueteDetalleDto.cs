namespace Models
{
    /// <summary>
    /// Invoice included in a package send.
    /// </summary>
    public class Sfe_FacturasEnvioPaqueteDetalleDto
    {
        public int FacturaCabeceraId { get; set; }
        public int FacturasEnvioPaqueteId { get; set; }
        public string Mensaje { get; set; }
        public int SucursalId { get; set; }
        public bool Verificada { get; set; }
    }
}
