namespace Models
{
    /// <summary>
    /// Texts and image of a POS ticket copy.
    /// </summary>
    public class FacturaImpresionDto
    {
        public string Cabecera { get; set; }
        public string fechaEmision { get; set; }
        public byte[] Grafico { get; set; }
        public int numeroFactura { get; set; }
        public string pathArchivo { get; set; }
        public string Pie1 { get; set; }
        public string Pie2 { get; set; }
    }
}
