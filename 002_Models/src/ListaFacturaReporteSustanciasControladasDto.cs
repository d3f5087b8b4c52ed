namespace Models
{
    /// <summary>
    /// Controlled substances invoice report row. Not used by the program.
    /// </summary>
    public class ListaFacturaReporteSustanciasControladasDto
    {
    }
}
