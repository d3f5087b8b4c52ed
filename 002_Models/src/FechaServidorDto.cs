/*
 * Server date, alone and with time, both as DateTime.
 */
using System;

namespace Models
{
    public class FechaServidorDto
    {
        public DateTime Fecha { get; set; }
        public DateTime FechaHora { get; set; }
    }
}
