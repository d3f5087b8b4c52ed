/*
 * Checks that starting the program gives an MDI main window holding exactly one Login child, with
 * the menu panel hidden until someone signs in.
 */
using System.Linq;
using SollaNix.Formularios;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SollaNix.Tests
{
    public class ProgramaTests
    {
        [Fact]
        public void ElInicioAbrePrincipalConLoginComoHijo()
        {
            var principal = Sesion.IniciarPrograma();

            Assert.True(principal.IsMdiContainer);
            Assert.Single(principal.MdiChildren.OfType<Login>());
            Assert.False(principal.pnlMenu.Visible);
        }
    }
}
