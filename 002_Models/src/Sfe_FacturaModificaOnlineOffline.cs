namespace Models
{
    /// <summary>
    /// Online invoice changed to offline. Not used by the program.
    /// </summary>
    public class Sfe_FacturaModificaOnlineOffline
    {
    }
}
