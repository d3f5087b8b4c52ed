namespace Models
{
    /// <summary>
    /// Gateway answer to a NIT verification.
    /// </summary>
    public class VerificaNitResponseDto
    {
        public bool transaccion { get; set; }
    }
}
