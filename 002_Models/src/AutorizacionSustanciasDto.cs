/*
 * Combines one authorization header with its list of class and quantity lines.
 */
using System.Collections.Generic;

namespace Models
{
    public class AutorizacionSustanciasDto
    {
        public AutorizacionSustaConDto AutorizacionSustaCon { get; set; }
        public List<AutorizacionSustaConClaseDto> AutorizacionSustaConClase { get; set; }
    }
}
