/*
 * Builds and reads ticket total lines: GenerateTotal joins a name and an amount with the separator
 * given at construction, and the two getters split the line again to take position 0 (name) or 1
 * (amount).
 */
namespace SollaNix.Herramientas
{
    /// <summary>
    /// One ticket total kept as "name{separator}amount".
    /// </summary>
    public class OrderTotal
    {
        #region Declaracion de Variables

        private readonly char[] _Delimitador;

        #endregion

        #region Inicializacion

        public OrderTotal(char pDelimitador)
        {
            _Delimitador = new char[] { pDelimitador };
        }

        #endregion

        #region Metodos

        public string GenerateTotal(string name, string price)
        {
            // A name holding the separator shifts the fields, e.g. "Sub;Total" and "12" with ';'
            // make GetTotalCantidad return "Total".
            return name + _Delimitador[0] + price;
        }

        public string GetTotalName(string totalItem) => Campo(totalItem, 0);

        public string GetTotalCantidad(string totalItem) => Campo(totalItem, 1);

        private string Campo(string pLinea, int pPosicion)
        {
            string[] campos = (pLinea ?? "").Split(_Delimitador);
            // A missing position gives "", e.g. a null line or "Total" alone yields "" as amount.
            return pPosicion < campos.Length ? campos[pPosicion] : "";
        }

        #endregion
    }
}
