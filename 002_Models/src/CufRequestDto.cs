/*
 * Carries the inputs for a CUF request: send date as text, branch, invoice number, sale point,
 * emission code and control code.
 */
namespace Models
{
    public class CufRequestDto
    {
        public string FechaEnvio { get; set; }
        public int CodigoSucursal { get; set; }
        public int NumeroFactura { get; set; }
        public int CodigoPuntoVenta { get; set; }
        public int CodigoEmision { get; set; }
        public string CodigoControl { get; set; }
    }
}
