namespace SollaNix.Herramientas
{
    /// <summary>
    /// One ticket line kept as its fields joined by a separator character. Both formats share the
    /// first four positions, so the same getters read lines from GenerateItem and GenerateItemSfe:
    /// 0 cantidad, 1 nombre (detalle), 2 importe (subtotal), 3 precio unitario, then only in the
    /// SFE format 4 codigo, 5 unidad, 6 descuento, 7 ice.
    /// </summary>
    public class OrderItem
    {
        #region Declaracion de Variables

        private readonly char[] _Delimitador;

        #endregion

        #region Inicializacion

        public OrderItem(char pDelimitador)
        {
            _Delimitador = new char[] { pDelimitador };
        }

        #endregion

        #region Metodos

        public string GenerateItem(string cantidad, string item, string price, string unit)
        {
            return string.Join(_Delimitador[0].ToString(), cantidad, item, price, unit);
        }

        public string GenerateItemSfe(string cantidad, string codigo, string detalle, string precioUnitario, string descuento, string ice, string subTotal, string unidad)
        {
            return string.Join(_Delimitador[0].ToString(), cantidad, detalle, subTotal, precioUnitario, codigo, unidad, descuento, ice);
        }

        public string GetItemCantidad(string orderItem) => Campo(orderItem, 0);

        public string GetItemName(string orderItem) => Campo(orderItem, 1);

        public string GetItemPrice(string orderItem) => Campo(orderItem, 2);

        public string GetItemPriceUnit(string orderItem) => Campo(orderItem, 3);

        public string GetItemCodigo(string orderItem) => Campo(orderItem, 4);

        public string GetItemUnidad(string orderItem) => Campo(orderItem, 5);

        public string GetItemDescuento(string orderItem) => Campo(orderItem, 6);

        /// <summary>
        /// A position missing from the line (a GenerateItem line read with an SFE getter) gives "".
        /// </summary>
        private string Campo(string pLinea, int pPosicion)
        {
            string[] campos = (pLinea ?? "").Split(_Delimitador);
            return pPosicion < campos.Length ? campos[pPosicion] : "";
        }

        #endregion
    }
}
