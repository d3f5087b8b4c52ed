namespace Models
{
    /// <summary>
    /// Catalogue row shown after a synchronization.
    /// </summary>
    public class ListaDatoCatDto
    {
        public int catalogoId { get; set; }
        public string descripcion { get; set; }
    }
}
