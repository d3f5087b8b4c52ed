namespace Models
{
    /// <summary>
    /// Own product offered for homologation, with its unit and whether it is already matched.
    /// </summary>
    public class ProductoHomologadoDto
    {
        public string Codigo { get; set; }
        public bool Homologado { get; set; }
        public string Nombre { get; set; }
        public string Unidad { get; set; }
        public int UnidadIdSin { get; set; }
        public string UnidadSin { get; set; }
    }
}
