/*
 * Starts the program through Sesion.IniciarPrograma and drives the main window, Principal, and its
 * Login child the way a user would, by filling text boxes and calling click handlers by name.
 * Ingresar is the sign-in step used by the two credential tests. The menu and sign-out tests use
 * Sesion.Iniciar, which returns the main form already signed in. Results are read from
 * Sesion.Mensajes and from Principal's static fields and controls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SollaNix.Formularios;
using Xunit;

namespace SollaNix.Tests
{
    /// <summary>Sign in through Login, the menu and sign out.</summary>
    public class LoginTests
    {
        private static Login Ingresar(string pUsuario, string pClave)
        {
            var principal = Sesion.IniciarPrograma();
            var login = principal.MdiChildren.OfType<Login>().Single();
            Sesion.Control<TextBox>(login, "txtUsuario").Text = pUsuario;
            Sesion.Control<TextBox>(login, "txtPassword").Text = pClave;
            Sesion.Llamar(login, "btnLogin_Click", login, EventArgs.Empty);
            // Sign-in ends in one of three ways: the form is disposed, it is hidden, or its button
            // is enabled again after a refused attempt; the wait allows up to 60 s.
            Sesion.Esperar(() => login.IsDisposed || !login.Visible || Sesion.Control<Button>(login, "btnLogin").Enabled, 60000);
            return login;
        }

        [Fact]
        public void ConCredencialesValidasTerminaEnElMensajeDeLicencia()
        {
            Ingresar("admin", "admin123");

            // A valid sign-in goes as far as the license check, whose message is the last one
            // shown.
            Assert.Contains("La LICENCIA del sistema esta Vencida, Regularice su pago.", Sesion.Mensajes);
            // The agent check ran the sc stand-in: no error from it.
            Assert.DoesNotContain(Sesion.Mensajes, m => m.StartsWith("Error al verificar o iniciar el servicio"));
            Assert.StartsWith("Usuario Ana Quispe Mamani -- Sucursal", Principal.FMain.toolStripStatusLabel.Text);
            // The user's branch is the terminal's WSUCURSALID, read before it is copied.
            Assert.Equal(Principal.WSUCURSALID, Principal.UsuarioLogueadoDto.SucursalId);
        }

        [Fact]
        public void ConClaveErradaMuestraElMensajeDelServidorYQuedaEnLogin()
        {
            var login = Ingresar("admin", "errada");

            Assert.Contains("Usuario o contraseña incorrectos.", Sesion.Mensajes);
            Assert.DoesNotContain("La LICENCIA del sistema esta Vencida, Regularice su pago.", Sesion.Mensajes);
            Assert.True(login.Visible);
            // After a refused sign-in the menu panel stays hidden.
            Assert.False(Principal.FMain.pnlMenu.Visible);
        }

        [Fact]
        public void ElMenuAbreElFormularioPorSuNombre()
        {
            var principal = Sesion.Iniciar();
            Sesion.Llamar(principal, "fbtnVentas_Click", principal, EventArgs.Empty);
            var subMenu = principal.MdiChildren.OfType<SubMenu>().Single();
            // Key 401 is searched at every level of the tree; the node's Tag holds the name of the
            // form the double click opens.
            var nodo = subMenu.tvwMenu.Nodes.Find("401", true).Single();

            subMenu.tvwMenu.SelectedNode = nodo;
            Sesion.Llamar(subMenu, "TvwMenu_DoubleClick", subMenu, EventArgs.Empty);

            Assert.Equal("Facturar", nodo.Tag);
            Assert.Contains(principal.MdiChildren, f => f is Facturar && f.Visible);
            // Opening a form from the menu hides the SubMenu.
            Assert.False(subMenu.Visible);
        }

        [Fact]
        public void CerrarSesionCierraLosFormulariosYVuelveALogin()
        {
            var principal = Sesion.Iniciar();
            Sesion.Llamar(principal, "fbtnVentas_Click", principal, EventArgs.Empty);

            Sesion.Llamar(principal, "fbtnCerrarSesion_Click", principal, EventArgs.Empty);

            // After sign-out, Login is the only visible child form.
            Assert.Equal(typeof(Login), principal.MdiChildren.Single(f => f.Visible).GetType());
            Assert.False(principal.pnlMenu.Visible);
            Assert.Equal("", principal.toolStripStatusLabel.Text);
        }
    }
}
