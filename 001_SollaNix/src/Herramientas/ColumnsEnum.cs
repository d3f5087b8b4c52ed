namespace SollaNix.Herramientas
{
    /// <summary>
    /// Column order of the item grid of the invoicing forms (Facturar.Designer.cs); callers cast
    /// it to int to index Cells.
    /// </summary>
    public enum ColumnsEnum
    {
        Button = 0,
        Codigo = 1,
        Nombre = 2,
        Cantidad = 3,
        Precio = 4,
        Descuento = 5,
        Total = 6
    }
}
