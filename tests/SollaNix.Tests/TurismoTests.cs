using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Herramientas;
using Models;
using SollaNix.FormInterfaces;
using SollaNix.Formularios;
using SollaNix.Repositorio;
using Xunit;

namespace SollaNix.Tests
{
    /// <summary>
    /// Tourism and ticketing invoices with FacturarTurismo, behind the licence check, as the user 1001
    /// (the form stores the user code as its cashier number).
    /// </summary>
    public class TurismoTests
    {
        private static readonly string Hoy = DateTime.Today.ToString("yyyy-MM-dd");

        [Fact]
        public void DosServiciosSeFacturanSeEnvianSeImprimenYSeMandanPorCorreo()
        {
            var f = Abrir();
            Cliente(f, "1028374021");
            Assert.Equal("SUPERMERCADO EL ALTO S.A.", Sesion.Control<TextBox>(f, "txtRazonSocial").Text);
            Linea(f, "T001", "350.50");
            Linea(f, "T002", "1200");
            var correos = Directory.GetDirectories(Sesion.CarpetaCorreo()).Length;

            Grabar(f);

            Assert.Equal("El proceso se realizó correctamente.", Sesion.Mensajes.Last());
            var emitida = Emitidas("1028374021").OrderBy(x => x.FacturaCabeceraId).Last();
            Assert.Equal(1550.50m, emitida.MontoTotal);
            var repositorio = new Sfe_FacturaStandardRepositorio(Principal.HttpClient);
            var cabecera = Sesion.Ejecutar(() => repositorio.GetSfe_FacturaCabeceraAsync(emitida.SucursalId, emitida.FacturaCabeceraId, true));
            var detalle = Sesion.Ejecutar(() => repositorio.GetSfe_FacturaDetalleAsync(emitida.SucursalId, emitida.FacturaCabeceraId, true));
            Assert.Equal(1001, cabecera.nroHabilitacionCajero);
            Assert.Equal(new[] { "T001", "T002" }, detalle.Select(d => d.codigoProducto).OrderBy(c => c));

            // The gateway received it: it answers VALIDA for its CUF.
            var verificada = Sesion.Ejecutar(() => new Sfe_FacturaStandardRepositorio(Principal.HttpClient, Principal.TokenSistemasDto.Token).VerificaFacturaApiAsync(new VerificaFacturaRequestDto
            {
                codigoEmision = 1, codigoPuntoVenta = Principal.WCOD_PUNTO_VENTA, codigoSucursal = Principal.WSUCURSALID_SIN, cuf = emitida.Cuf,
                cufd = Principal.CufdActivoDto.CodigoCufd, cuis = Principal.CuisDto.CodigoCuis, nit = Principal.SistemasImpuestosInternosDto.NitEmpresa, tipoFacturaDocumento = 1
            }, true));
            Assert.Equal("VALIDA", verificada.codigoDescripcion);

            // PDF copy, its printed page, and the mail with the PDF and the XML.
            var fecha = Convert.ToDateTime(emitida.FechaEmision);
            var nombre = Funciones.FechaToStringIso4(fecha) + "_" + emitida.NumeroFactura;
            Assert.True(File.Exists(Path.Combine(Principal.WDIR_COPIA_DIGITAL, Funciones.FechaToStringIso(fecha), nombre + ".pdf")));
            var impresos = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Sesion.Esperar(() => Directory.Exists(impresos) && Directory.GetFiles(impresos, nombre + ".pdf*").Any(), 30000);
            var correo = Directory.GetDirectories(Sesion.CarpetaCorreo()).OrderBy(d => new DirectoryInfo(d).CreationTime).Last();
            Assert.Equal(correos + 1, Directory.GetDirectories(Sesion.CarpetaCorreo()).Length);
            Assert.Contains("compras@superelalto.bo", File.ReadAllText(Path.Combine(correo, "sobre.txt")));
            Assert.True(File.Exists(Path.Combine(correo, nombre + ".pdf")));
            Assert.True(File.Exists(Path.Combine(correo, nombre + ".xml")));
        }

        [Fact]
        public void SinLineasDeServicioNoSeGuardaNada()
        {
            var f = Abrir();
            Cliente(f, "1004471029", "FERRETERIA ANDINA");
            var antes = Emitidas("1004471029").Count;

            // No line at all: nothing reaches the invoice store; the gateway refuses the XML.
            Grabar(f);
            Assert.Equal("1003 EL DOCUMENTO NO TIENE DETALLE", Sesion.Mensajes.Last());

            // A price without a service, then a service without a price: the form's own messages.
            var grid = Sesion.Control<DataGridView>(f, "dgwDatos");
            Sesion.Escribir(grid, grid.NewRowIndex, "Precio", "100");
            Grabar(f);
            Assert.Equal("Debe colocar el codigo de servicio, por favor revise.", Sesion.Mensajes.Last());
            grid.Rows.Clear();
            Linea(f, "T001", "");
            Grabar(f);
            Assert.Equal("Debe colocar el precio de venta, por favor revise.", Sesion.Mensajes.Last());
            Assert.Equal(antes, Emitidas("1004471029").Count);
        }

        [Fact]
        public void SoloSeAceptanServiciosDeBoletajeSinRepetir()
        {
            var f = Abrir();
            var grid = Sesion.Control<DataGridView>(f, "dgwDatos");

            // T003 exists but is not a ticketing service (type P): the search list lacks it and typing it is refused.
            Assert.DoesNotContain("T003", ((System.Collections.Generic.List<AyudaBusquedaDto>)Sesion.Campo(f, "_ServiciosBoletajeDtos")).Select(s => s.Codigo));
            Linea(f, "T003", "");
            Assert.Equal("El Codigo digitado no existe, por favor revise.", Sesion.Mensajes.Last());
            Assert.Equal("", grid.Rows[0].Cells["Codigo"].Value);

            // The search dialog, opened from the new row's button, hands its choice back through
            // IFormAyudaBusqueda; a repeated code is blanked.
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
            ((IFormAyudaBusqueda)f).ObternerDatos("T001");
            Assert.Equal("Boleto aereo nacional", grid.Rows[1].Cells["Nombre"].Value);
            Linea(f, "T001", "");
            Assert.Equal("El Codigo digitado ya fue registrado, por favor revise.", Sesion.Mensajes.Last());
            Assert.Equal("", grid.Rows[2].Cells["Codigo"].Value);

            // Leaving a code cell that holds no value, as a cancelled edit leaves it, looks nothing up.
            var mensajes = Sesion.Mensajes.Count;
            var vacia = grid.Rows.Add();
            grid.CurrentCell = grid.Rows[vacia].Cells["Codigo"];
            Sesion.Llamar(f, "dgwDatos_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["Codigo"].Index, vacia));
            Assert.Equal(mensajes, Sesion.Mensajes.Count);
        }

        [Fact]
        public void UnNitInactivoDetieneLaFactura()
        {
            var f = Abrir();
            Cliente(f, "1023456027", "COMERCIAL INACTIVA");
            Linea(f, "T001", "80");
            var antes = Emitidas("1023456027").Count;

            Grabar(f);

            Assert.Equal("El Nit no es valido en Impuestos Internos, por favor revise.", Sesion.Mensajes.Last());
            Assert.Null(Sesion.Ejecutar(() => new ClientesRepositorio(Principal.HttpClient).GetClientesNroDocumentoIdAsync("1023456027", false)));
            Assert.Equal(antes, Emitidas("1023456027").Count);
        }

        [Fact]
        public void ConTarjetaYCarnetSeGuardanElNumeroYElComplementoSinCorreo()
        {
            var f = Abrir();
            Sesion.Control<RadioButton>(f, "rbtCi").PerformClick();
            Cliente(f, "4455667", "CONDORI");
            Sesion.Control<TextBox>(f, "txtComplemento").Text = "1A";
            Linea(f, "T002", "900");
            Sesion.Control<RadioButton>(f, "rbtTarjeta").PerformClick();
            var correos = Directory.GetDirectories(Sesion.CarpetaCorreo()).Length;

            Grabar(f);
            Assert.Equal("El número de Tarjeta Inicial no puede estar vacio para el metodo de pago Tarjeta, por favor revise.", Sesion.Mensajes.Last());
            Sesion.Control<MaskedTextBox>(f, "mtxtNroInicial").Text = "4512";
            Grabar(f);
            Assert.Equal("El número de Tarjeta Final no puede estar vacio para el metodo de pago Tarjeta, por favor revise.", Sesion.Mensajes.Last());
            Sesion.Control<MaskedTextBox>(f, "mtxtNroFinal").Text = "7788";
            Grabar(f);

            Assert.Equal("El proceso se realizó correctamente.", Sesion.Mensajes.Last());
            var emitida = Emitidas("4455667").OrderBy(x => x.FacturaCabeceraId).Last();
            var cabecera = Sesion.Ejecutar(() => new Sfe_FacturaStandardRepositorio(Principal.HttpClient).GetSfe_FacturaCabeceraAsync(emitida.SucursalId, emitida.FacturaCabeceraId, true));
            Assert.Equal(2, cabecera.codigoMetodoPago);
            Assert.Equal(4512000000007788L, cabecera.numeroTarjeta);
            Assert.Equal(1, cabecera.codigoTipoDocumentoIdentidad);
            Assert.Equal("1A", cabecera.complemento);
            Assert.Equal(correos, Directory.GetDirectories(Sesion.CarpetaCorreo()).Length);
        }

        #region Ayudas

        /// <summary>Signs in as 1001, makes sure a CUFD is active, and opens the form as SubMenu does.</summary>
        private static Form Abrir()
        {
            Sesion.Iniciar("1001", "turismo123");
            Sesion.AsegurarCufd();
            var f = Sesion.Abrir("FacturarTurismo");
            Sesion.Esperar(() => Sesion.Campo(f, "_ServiciosBoletajeDtos") != null);
            return f;
        }

        /// <summary>Types the document and leaves the box (a stored client fills its name and mail).</summary>
        private static void Cliente(Form f, string pDocumento, string pRazonSocial = null)
        {
            Sesion.Control<TextBox>(f, "txtNroDocumento").Text = pDocumento;
            Sesion.Llamar(f, "VerificaDocumentoIdentidad");
            if (pRazonSocial != null)
                Sesion.Control<TextBox>(f, "txtRazonSocial").Text = pRazonSocial;
        }

        /// <summary>Types a code in the grid's new row, then its price.</summary>
        private static void Linea(Form f, string pCodigo, string pPrecio)
        {
            var grid = Sesion.Control<DataGridView>(f, "dgwDatos");
            int i = grid.NewRowIndex;
            Sesion.Escribir(grid, i, "Codigo", pCodigo);
            Sesion.Escribir(grid, i, "Precio", pPrecio);
        }

        /// <summary>Clicks Grabar and waits for the message that ends every save.</summary>
        private static void Grabar(Form f)
        {
            var mensajes = Sesion.Mensajes.Count;
            Sesion.Control<Button>(f, "fbtnGrabar").PerformClick();
            Sesion.Esperar(() => Sesion.Mensajes.Count > mensajes, 90000);
            Sesion.Bombear();
        }

        /// <summary>Today's stored invoices of a client document, through the program's repository.</summary>
        private static System.Collections.Generic.List<Sfe_FacturaEmitidaAnulacionDto> Emitidas(string pDocumento)
            => Sesion.Ejecutar(() => new Sfe_FacturaStandardRepositorio(Principal.HttpClient).GetFacturasEmitidasNroDocumnetoAnulacionAsync(Hoy, pDocumento, false))
               ?? new System.Collections.Generic.List<Sfe_FacturaEmitidaAnulacionDto>();

        #endregion
    }
}
