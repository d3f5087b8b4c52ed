namespace Models
{
    /// <summary>
    /// Own product matched to a tax authority product, as shown in the homologation grid.
    /// </summary>
    public class HomologacionMostrarDatosDto
    {
        public string CodigoActividad { get; set; }
        public string CodigoId { get; set; }
        public string CodigoIdSin { get; set; }
        public string Descripcion { get; set; }
        public string DescripcionSin { get; set; }
        public string Unidad { get; set; }
        public int UnidadIdSin { get; set; }
        public string UnidadSin { get; set; }
    }
}
