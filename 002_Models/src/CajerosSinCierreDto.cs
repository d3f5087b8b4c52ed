/*
 * Lists a cashier enabling number with its code, name and DateTime date.
 */
using System;

namespace Models
{
    public class CajerosSinCierreDto
    {
        public int NroHabilitacionCajero { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public DateTime Fecha { get; set; }
    }
}
