/*
 * Product or service entry for an activity; codigoProductoSpecified marks whether codigoProducto
 * is present, and nandina holds an array of codes.
 */
namespace Models
{
    public class CatalogoProductoServicioDto
    {
        public string codigoActividad { get; set; }
        public int codigoProducto { get; set; }
        public bool codigoProductoSpecified { get; set; }
        public string descripcionProducto { get; set; }
        public string[] nandina { get; set; }
    }
}
