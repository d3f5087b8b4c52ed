/*
 * Holds one line of text together with a flag for whether it is bold.
 */
namespace SollaNix.Herramientas
{
    internal class Lines
    {
        public string Linea { get; set; }
        public bool Negrita { get; set; }
    }
}
