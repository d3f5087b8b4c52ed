namespace Models
{
    /// <summary>
    /// Gateway answer with the generated CUF code. On failure codigoCuf holds the error text.
    /// </summary>
    public class CufResponseDto
    {
        public string codigoCuf { get; set; }
        public bool transaction { get; set; }
    }
}
