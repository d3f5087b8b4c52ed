namespace Models
{
    /// <summary>
    /// Code and description row of a tax authority catalogue.
    /// </summary>
    public class ListaDatosDto
    {
        public int codigoClasificador { get; set; }
        public string descripcion { get; set; }
    }
}
