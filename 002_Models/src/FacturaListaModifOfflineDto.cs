namespace Models
{
    /// <summary>
    /// Online invoices changed to offline. Not used by the program.
    /// </summary>
    public class FacturaListaModifOfflineDto
    {
    }
}
