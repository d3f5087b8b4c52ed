namespace Models
{
    /// <summary>
    /// Credit or debit note for the plain insert route. Not used by the program.
    /// </summary>
    public class NotaCreditoDebitoStandardDto
    {
    }
}
