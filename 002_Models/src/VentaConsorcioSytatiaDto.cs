namespace Models
{
    /// <summary>
    /// Sale of a Sytatia consortium client made in another branch.
    /// </summary>
    public class VentaConsorcioSytatiaDto
    {
        public int ClienteId { get; set; }
        public bool EsClienteSytatia { get; set; }
        public string Fecha { get; set; }
        public int SucursalId { get; set; }
        public int SucursalVentaId { get; set; }
        public int VentaIdId { get; set; }
    }
}
