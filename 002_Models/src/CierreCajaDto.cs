/*
 * Cash closing summary: place names, closing and print dates as text, shift, sale total, counts of
 * issued and voided invoices, user and enabling number.
 */
namespace Models
{
    public class CierreCajaDto
    {
        public string sucursal { get; set; }
        public string empresa { get; set; }
        public string region { get; set; }
        public string fechaCierre { get; set; }
        public string fechaImpresion { get; set; }
        public string turno { get; set; }
        public decimal totalVenta { get; set; }
        public int cantFactVenta { get; set; }
        public int cantFactAnuladas { get; set; }
        public string usuario { get; set; }
        public int nroHabilitacion { get; set; }
    }
}
