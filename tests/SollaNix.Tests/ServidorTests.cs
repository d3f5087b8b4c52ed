/*
 * Runs the program's own repositories against the server replacement, covering the sign-in answer
 * for a right and a wrong password, the licence check that always comes back VENCIDO, and a CUIS
 * issued by the gateway with a future validity date.
 */
using Herramientas;
using Models;
using SollaNix.Formularios;
using SollaNix.Repositorio;
using Xunit;

namespace SollaNix.Tests
{
    /// <summary>The program's own repositories against the running server replacement.</summary>
    public class ServidorTests
    {
        [Fact]
        public void ElLoginAceptaLaClaveCifradaYRechazaOtra()
        {
            Sesion.IniciarPrograma();
            var login = new LoginRepositorio(Principal.HttpClient);

            // The password is encrypted with Seguridad.Encrypt, as Login sends it.
            var bien = Sesion.Ejecutar(() => login.LoginUsuarioAsync(new UsuarioLoginDto { UsuarioId = "admin", Password = Seguridad.Encrypt("admin123") }, false));
            var mal = Sesion.Ejecutar(() => login.LoginUsuarioAsync(new UsuarioLoginDto { UsuarioId = "admin", Password = Seguridad.Encrypt("otra") }, false));

            // Success 0 marks acceptance, and Data then carries a Bearer token.
            Assert.Equal(0, bien.Success);
            Assert.Contains("Bearer", bien.Data);
            Assert.NotEqual(0, mal.Success);
            Assert.False(string.IsNullOrEmpty(mal.MensajeError));
        }

        [Fact]
        public void LaLicenciaSiempreEstaVencida()
        {
            Sesion.Iniciar();

            ConfigDto licencia = Sesion.Ejecutar(() => new ConfigRepositorio(Principal.HttpClient).ValidaLicenciaAsync(true));

            // Because of this refusal, Sesion.Iniciar signs in without going through Login's
            // licence step.
            Assert.Equal("VENCIDO", licencia.Valor);
        }

        [Fact]
        public void LaPasarelaEmiteUnCuisConSuVigencia()
        {
            Sesion.Iniciar();
            // The gateway repository takes the token that Sesion.Iniciar stored in TokenSfe.
            var repositorio = new Sfe_CuisRepositorio(Principal.HttpClient, Principal.FMain.TokenSfe);

            CuisResponseDto cuis = Sesion.Ejecutar(() => repositorio.ApiObtenerCuisAsync(Principal.ObtenerCuisRequest(), true));

            Assert.True(cuis.transaccion);
            Assert.False(string.IsNullOrEmpty(cuis.codigo));
            Assert.True(cuis.fechaVigencia > System.DateTime.Now);
        }
    }
}
