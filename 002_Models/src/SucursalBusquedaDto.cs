namespace Models
{
    /// <summary>
    /// Branch with its name, address and phone, for lists and lookups.
    /// </summary>
    public class SucursalBusquedaDto
    {
        public string Direccion { get; set; }
        public int ImpuestosSucursalId { get; set; }
        public string Nombre { get; set; }
        public string Servidor { get; set; }
        public int SucursalId { get; set; }
        public string Telefono { get; set; }
    }
}
