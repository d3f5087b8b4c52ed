namespace Models
{
    /// <summary>
    /// Match between an own product and a tax authority product for an activity.
    /// </summary>
    public class Sfe_HomologacionProductosDto
    {
        public bool Activo { get; set; }
        public string CodigoActividadId { get; set; }
        public string ProductoId { get; set; }
        public string ProductoIdSin { get; set; }
    }
}
