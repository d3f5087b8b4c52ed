// Stand-in for Spire.Pdf, written for SollaNix: FuncionesImpresionPos and
// FacturarSustanciaControlada import Spire.Pdf.Graphics and Spire.Pdf.Print but use nothing from
// them. A namespace exists only through a type, so each holds one empty internal class.
namespace Spire.Pdf.Graphics
{
    internal static class EspacioDeNombres { }
}

namespace Spire.Pdf.Print
{
    internal static class EspacioDeNombres { }
}
