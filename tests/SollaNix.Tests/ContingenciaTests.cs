/*
 * Drives the contingency forms end to end through the Sesion helpers. Sales are made in Facturar
 * while the Sesion.ArchivoSinSiat file exists, EnviaFacturasOffline then sends them, and the
 * server's offline reports are queried to check each invoice's sent state. Every test signs in
 * first, because the helpers read Principal's session values such as WSUCURSALID, CuisDto and the
 * active CUFD. Form handlers are called by name through Sesion.Llamar, and Sesion.Esperar polls
 * for the form's own asynchronous work to finish. Outcomes are read from Sesion.Mensajes, and
 * invoices are told apart from those of other runs by time-based document numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Herramientas;
using Models;
using SollaNix.Formularios;
using SollaNix.Repositorio;
using Xunit;

namespace SollaNix.Tests
{
    /// <summary>
    /// Offline and contingency invoicing: invoices made while the tax service is unreachable, CAFC codes,
    /// contingency invoices, their sending in packages under a significant event, and their verification.
    /// </summary>
    public class ContingenciaTests
    {
        #region Ayudas

        /// <summary>
        /// Today's date in the ISO form the offline report queries take, used as both the start and
        /// the end of the range.
        /// </summary>
        private static string Hoy => Funciones.FechaToStringIso2(DateTime.Today);

        /// <summary>A document number no other run has used, so each test finds its own invoices.</summary>
        private static string Documento() => "7" + DateTime.Now.ToString("HHmmssff");

        /// <summary>
        /// Waits by polling a clock condition through Sesion.Esperar rather than sleeping;
        /// Pausa(2000) returns once two seconds have passed since the call.
        /// </summary>
        private static void Pausa(int pMilisegundos)
        {
            var fin = DateTime.Now.AddMilliseconds(pMilisegundos);
            Sesion.Esperar(() => DateTime.Now > fin);
        }

        /// <summary>Signs in as the cashier enabled today, with an active CUFD.</summary>
        private static void IniciarCajero()
        {
            Sesion.Iniciar("cajero", "cajero123");
            // Tests later read Principal.CufdActivoDto, so a CUFD is ensured right after sign-in
            // and before any sale.
            Sesion.AsegurarCufd();
        }

        /// <summary>Fills Facturar with a CI client and one product line, and saves.</summary>
        private static void Vender(Form f, string pDocumento, string pCodigo = "P001", decimal pCantidad = 2)
        {
            // The enabled save button is what this helper takes as the form having finished
            // loading.
            Sesion.Esperar(() => Sesion.Control<Button>(f, "fbtnGrabar").Enabled);
            var ci = Sesion.Control<RadioButton>(f, "rbtCi");
            ci.Checked = true;
            // Setting Checked does not raise the Click event, so the form's click handler is
            // called by hand to apply the CI document type.
            Sesion.Llamar(f, "rbtNit_Click", ci, EventArgs.Empty);
            Sesion.Control<TextBox>(f, "txtNroDocumento").Text = pDocumento;
            Sesion.Control<TextBox>(f, "txtRazonSocial").Text = "CLIENTE " + pDocumento;
            var dgw = Sesion.Control<DataGridView>(f, "dgwDatos");
            dgw.Rows.Add();
            // The product code goes in column 1, and the validation handler is called directly, as
            // leaving the cell would, so the form processes the code before the quantity is set.
            dgw.Rows[0].Cells[1].Value = pCodigo;
            dgw.CurrentCell = dgw.Rows[0].Cells[1];
            Sesion.Llamar(f, "dgwDatos_CellValidated", dgw, new DataGridViewCellEventArgs(1, 0));
            // The quantity in column 3 is committed through the end-edit handler, the same path a
            // typed edit takes.
            dgw.Rows[0].Cells[3].Value = pCantidad;
            dgw.CurrentCell = dgw.Rows[0].Cells[3];
            Sesion.Llamar(f, "dgwDatos_CellEndEdit", dgw, new DataGridViewCellEventArgs(3, 0));
            Sesion.Llamar(f, "fbtnGrabar_Click", f, EventArgs.Empty);
            // After a save the form either closes, empties the grid or clears the code cell; any
            // of these ends the first wait, which allows up to 60 s.
            Sesion.Esperar(() => f.IsDisposed || dgw.Rows.Count == 0 || dgw.Rows[0].Cells[1].Value == null, 60000);
            // Waiting for the save button to be enabled again keeps the caller's next step, such
            // as Close or another sale, from overlapping the running save.
            Sesion.Esperar(() => f.IsDisposed || Sesion.Control<Button>(f, "fbtnGrabar").Enabled, 60000);
        }

        /// <summary>Two sales made in Facturar while the gateway cannot reach the tax service.</summary>
        private static List<string> VenderSinSiat(int pCantidad)
        {
            var documentos = new List<string>();
            // The file exists only while the loop runs; the finally removes it even when a sale
            // throws, so later steps and tests reach the tax service again.
            File.WriteAllText(Sesion.ArchivoSinSiat, "");
            try
            {
                for (int i = 0; i < pCantidad; i++)
                {
                    // Each sale gets a fresh Facturar and a new document number, so documentos[i]
                    // matches sale i.
                    var f = Sesion.Abrir("Facturar");
                    documentos.Add(Documento());
                    Vender(f, documentos[i]);
                    f.Close();
                }
            }
            finally { File.Delete(Sesion.ArchivoSinSiat); }
            return documentos;
        }

        /// <summary>Opens EnviaFacturasOffline as SubMenu does for the access code 405 (1) or 41002 (2), once its lists are loaded.</summary>
        private static Form AbrirEnvio(int pOpcion)
        {
            // The option is set before the form is opened, so the form already finds it when it
            // loads.
            Principal.OpcionFacOffline = pOpcion;
            var f = Sesion.Abrir("EnviaFacturasOffline");
            // Ready means the CUFD box is filled and the reason combo has items; the two-second
            // pause then gives the form time for the rest of its loading.
            Sesion.Esperar(() => Sesion.Control<TextBox>(f, "txtCufd").Text != "" && Sesion.Control<ComboBox>(f, "cmbMotivo").Items.Count > 0);
            Pausa(2000);
            return f;
        }

        /// <summary>"Enviar y Registro": waits for the summary the form shows at the end.</summary>
        private static string Enviar(Form f, string pDescripcion)
        {
            Sesion.Control<TextBox>(f, "txtDescripcion").Text = pDescripcion;
            // Counting the messages before the click lets the return value hold only what this
            // send showed.
            int antes = Sesion.Mensajes.Count;
            Sesion.Llamar(f, "btnEnviaRegistro_Click", f, EventArgs.Empty);
            // Waits up to 90 s for the first new message; the half-second pause then gathers any
            // messages shown right after it, and all are joined one per line.
            Sesion.Esperar(() => Sesion.Mensajes.Count > antes, 90000);
            Pausa(500);
            return string.Join("\n", Sesion.Mensajes.Skip(antes));
        }

        /// <summary>
        /// Today's offline invoices for the terminal's branch, each with its EnviadoSIN state;
        /// Sesion.Ejecutar returns the result of the asynchronous repository call.
        /// </summary>
        private static List<ListaFacturaOfflineReporteDto> FacturasFueraDeLinea() => Sesion.Ejecutar(() =>
            new Sfe_FacturaStandardOfflineRepositorio(Principal.HttpClient).GetFacturasOfflineVerificaAsync(Hoy, Hoy, Principal.WSUCURSALID, false));

        #endregion

        [Fact]
        public void DosFacturasHechasSinSiatQuedanFueraDeLineaYSeEnvianRecibidas()
        {
            IniciarCajero();
            // Both sales must be listed as not sent before sending, matched by document number
            // among the other invoices of the day.
            var documentos = VenderSinSiat(2);

            var pendientes = Sesion.Ejecutar(() => new Sfe_FacturaStandardOfflineRepositorio(Principal.HttpClient)
                .GetFacturasOfflineNoEnviadaAsync(Hoy, Principal.WSUCURSALID, false));
            Assert.Equal(2, pendientes.Count(x => documentos.Contains(x.NumeroDocumento)));

            // Option 1 selects the offline invoices made without the tax service.
            var mensaje = Enviar(AbrirEnvio(1), "Corte de internet en la sucursal");

            var facturas = FacturasFueraDeLinea().Where(x => documentos.Contains(x.NumeroDocumento)).ToList();
            Assert.Equal(2, facturas.Count);
            Assert.All(facturas, x => Assert.Equal("Enviado", x.EnviadoSIN));
            // The summary must name every invoice with its result, for example "factura: 57 -
            // VALIDADA" for invoice 57.
            Assert.All(facturas, x => Assert.Contains("factura: " + x.NumeroFactura + " - VALIDADA", mensaje));
        }

        [Fact]
        public void UnEventoQueYaCubreLaHoraSeReusaAlEnviar()
        {
            IniciarCajero();
            // The tax service already holds an event covering the sale: registering another answers 981,
            // and the form takes the one ConsultaEvento lists.
            var evento = Sesion.Ejecutar(() => new Sfe_FacturaStandardOfflineRepositorio(Principal.HttpClient, Principal.FMain.TokenSfe).RegistroEventoAsync(new RegistroEventoRequestDto
            {
                codigoMotivoEvento = 2,
                codigoSucursal = Principal.WSUCURSALID_SIN,
                cufd = Principal.CufdActivoDto.CodigoCufd,
                cufdEvento = Principal.CufdActivoDto.CodigoCufd,
                cuis = Principal.CuisDto.CodigoCuis,
                descripcion = "Servicio web de impuestos inaccesible",
                fechaHoraInicioEvento = Funciones.FechaToStringIso3(DateTime.Now),
                fechaHoraFinEvento = Funciones.FechaToStringIso3(DateTime.Now.AddMinutes(1))
            }, true));
            // The sale is made after the event is registered, inside its one-minute window.
            var documento = VenderSinSiat(1).Single();

            var f = AbrirEnvio(1);
            var mensaje = Enviar(f, "Otro corte");

            // The label shows the reception code of the event registered above, so the form took
            // the existing event and did not register a new one.
            Assert.Equal(evento.codigoRecepcionEventoSignificativo.ToString(), Sesion.Control<Label>(f, "lblCodigoevento").Text);
            Assert.Contains("Evento: " + evento.codigoRecepcionEventoSignificativo, mensaje);
            Assert.Equal("Enviado", FacturasFueraDeLinea().Single(x => x.NumeroDocumento == documento).EnviadoSIN);
        }

        [Fact]
        public void SinDescripcionNoSeEnviaNada()
        {
            IniciarCajero();
            var documento = VenderSinSiat(1).Single();
            var f = AbrirEnvio(1);

            // With an empty description the form stops before registering any event, so
            // lblCodigoevento keeps 0 and the invoice stays not sent.
            Enviar(f, "");

            Assert.Contains("Introduce la Descripcion de envio offline", Sesion.Mensajes);
            Assert.Equal("0", Sesion.Control<Label>(f, "lblCodigoevento").Text);
            Assert.Equal("No enviado", FacturasFueraDeLinea().Single(x => x.NumeroDocumento == documento).EnviadoSIN);
        }

        [Fact]
        public void RegistroContingenciaAgregaYModificaUnCafc()
        {
            // Only a sign-in here; this test makes no sale, so no CUFD is ensured.
            Sesion.Iniciar();
            // A time-based code, so the row can be found again by code among CAFCs from earlier
            // runs.
            var codigo = "CAFC" + DateTime.Now.ToString("HHmmssff");
            var f = Sesion.Abrir("RegistroContingencia");
            Sesion.Llamar(f, "fbtnNuevo_Click", f, EventArgs.Empty);
            Sesion.Control<TextBox>(f, "txtCodigoCafc").Text = codigo;
            Sesion.Control<DateTimePicker>(f, "dtpFechaVigencia").Value = DateTime.Today.AddDays(30);
            Sesion.Llamar(f, "fbtnGuardar_Click", f, EventArgs.Empty);
            // A successful save closes the form, so it is opened again to edit the new entry.
            Assert.True(f.IsDisposed);

            f = Sesion.Abrir("RegistroContingencia");
            var dgw = Sesion.Control<DataGridView>(f, "dgwDatos");
            Sesion.Esperar(() => dgw.Rows.Count > 0);
            // The row whose third column holds the code is made current, and the click handler
            // then loads it into the edit fields.
            dgw.CurrentCell = dgw.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == codigo).Cells[2];
            Sesion.Llamar(f, "dgwDatos_Click", dgw, EventArgs.Empty);
            Sesion.Llamar(f, "fbtnModificar_Click", f, EventArgs.Empty);
            Sesion.Control<DateTimePicker>(f, "dtpFechaVigencia").Value = DateTime.Today.AddDays(60);
            Sesion.Control<CheckBox>(f, "chkActivo").Checked = false;
            Sesion.Llamar(f, "fbtnGuardar_Click", f, EventArgs.Empty);

            var cafc = Sesion.Ejecutar(() => new Sfe_FacturaStandardContingenciaRepositorio(Principal.HttpClient).GetContingenciaAsync(Principal.WSUCURSALID, false))
                .Single(x => x.CodigoCafc == codigo);
            Assert.Equal(DateTime.Today.AddDays(60), cafc.FechaVigencia.Date);
            Assert.False(cafc.Activo);
            // One success message for the add and one for the change.
            Assert.Equal(2, Sesion.Mensajes.Count(m => m == "El proceso se realizó correctamente."));
        }

        [Fact]
        public void UnaFacturaDeContingenciaConCafcSeGuardaYSeEnviaIgual()
        {
            IniciarCajero();
            // The contingency time is a past minute within the CUFD's life.
            var registro = Principal.CufdActivoDto.FechaRegistro;
            // Waits until the start of the minute after the CUFD's registration; registered at
            // 10:15:42, FechaRegistro.Second is 42, so 60 − 42 = 18 s are added and the wait ends
            // at 10:16:00, with at most 70 s allowed.
            Sesion.Esperar(() => DateTime.Now >= registro.AddSeconds(60 - registro.Second), 70000);
            var documento = Documento();
            // Whole seconds since year 1, modulo 100000, give a number of at most five digits that
            // changes from one second to the next.
            var numero = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerSecond % 100000);

            var f = Sesion.Abrir("FacturaContingencia");
            // Procesar needs the CAFC list loaded and the CUFD found before it runs.
            Sesion.Esperar(() => Sesion.Control<ComboBox>(f, "cmbCafc").Items.Count > 0);
            Sesion.Llamar(f, "fbtnBuscarCufd_Click", f, EventArgs.Empty);
            Sesion.Esperar(() => Sesion.Control<TextBox>(f, "txtCufd").Text != "");
            Sesion.Control<TextBox>(f, "txtFactura").Text = numero.ToString();
            // The CAFC shown in the combo is kept so it can be compared with the one stored on the
            // invoice.
            var cafc = Sesion.Control<ComboBox>(f, "cmbCafc").Text;
            // Answers Yes to the form's yes/no question; the finally resets it to No so later
            // tests get that answer.
            Sesion.RespuestaSiNo = DialogResult.Yes;
            // Procesar opens Facturar modally: it is filled and saved from inside its modal loop.
            var vigia = new Timer { Interval = 200 };
            vigia.Tick += (o, a) =>
            {
                // Checked every 200 ms: the newest visible Facturar whose save button is enabled.
                var facturar = Application.OpenForms.OfType<Facturar>().LastOrDefault(x => x.Visible && Sesion.Control<Button>(x, "fbtnGrabar").Enabled);
                if (facturar == null)
                    return;
                // Stopped first, so no other tick runs while Vender waits inside this one.
                vigia.Stop();
                // Should the save fail, the modal Facturar is closed so that Procesar returns.
                try { Vender(facturar, documento, "P002", 3); }
                catch (TimeoutException) { }
                finally { if (!facturar.IsDisposed) facturar.Close(); }
            };
            vigia.Start();
            // Blocks until the modal Facturar closes; the Windows Forms timer still ticks because
            // the modal loop keeps processing messages.
            try { Sesion.Llamar(f, "fbtnProcesar_Click", f, EventArgs.Empty); }
            finally { vigia.Dispose(); Sesion.RespuestaSiNo = DialogResult.No; }

            Assert.True(f.IsDisposed);
            var pendiente = Sesion.Ejecutar(() => new Sfe_FacturaStandardOfflineRepositorio(Principal.HttpClient)
                .GetFacturasContingenciaNoEnviadaAsync(Hoy, Principal.WSUCURSALID, false)).Single(x => x.NumeroDocumento == documento);
            Assert.Equal(cafc, pendiente.Cafc);
            Assert.Equal(numero, pendiente.NumeroFactura);

            // Option 2 lists the contingency invoices, so the same send path validates the CAFC
            // invoice.
            var mensaje = Enviar(AbrirEnvio(2), "Falla del sistema de facturacion");

            Assert.Contains("factura: " + numero + " - VALIDADA", mensaje);
            Assert.Equal("Enviado", FacturasFueraDeLinea().Single(x => x.NumeroDocumento == documento).EnviadoSIN);
        }

        [Fact]
        public void LaVerificacionMuestraElEstadoDelSiatY924LaDejaParaReenviar()
        {
            IniciarCajero();
            var documentos = VenderSinSiat(1);
            Enviar(AbrirEnvio(1), "Corte de internet");
            // The second one counts as sent here, but the tax service never got it.
            documentos.AddRange(VenderSinSiat(1));
            var noRecibida = FacturasFueraDeLinea().Single(x => x.NumeroDocumento == documentos[1]);
            // The state is set to sent by updating the stored record directly, so nothing is sent
            // to the tax service.
            Sesion.Ejecutar(() => new Sfe_FacturaStandardOfflineRepositorio(Principal.HttpClient).Sfe_UpdateFacturaOfflineEstadoAsync(
                new Sfe_FacturaEmitidaDto { FacturaCabeceraId = noRecibida.FacturaCabeceraId, SucursalId = noRecibida.SucursalId, EnviadoSin = true }));
            Assert.Equal("Enviado", FacturasFueraDeLinea().Single(x => x.NumeroDocumento == documentos[1]).EnviadoSIN);

            var f = Sesion.Abrir("VerificaFacturaOffline");
            // The form is ready once it shows the CUFD code.
            Sesion.Esperar(() => Sesion.Control<TextBox>(f, "txtCodigoCufd").Text != "");
            Sesion.Llamar(f, "btnBuscar_Click", f, EventArgs.Empty);
            var dgw = Sesion.Control<DataGridView>(f, "dgwDatos");
            Sesion.Esperar(() => dgw.Rows.Count > 0);
            // A click on an invoice leaves the CUFD the query goes with.
            dgw.CurrentCell = dgw.Rows[0].Cells["Cuf"];
            Sesion.Llamar(f, "dgwDatos_CellClick", dgw, new DataGridViewCellEventArgs(dgw.Columns["Cuf"].Index, 0));
            Sesion.Llamar(f, "fbtnVerificar_Click", f, EventArgs.Empty);
            var verificadas = Sesion.Control<DataGridView>(f, "dgwListadoFactura");
            // Done when Verificar is enabled again and the verified grid holds at least as many
            // rows as the listed invoices.
            Sesion.Esperar(() => Sesion.Control<Button>(f, "fbtnVerificar").Enabled && verificadas.Rows.Count >= dgw.Rows.Count);

            // Finds a verified row by document number and returns its tax-service state, or null
            // when that cell is empty.
            string Estado(string pDocumento) => verificadas.Rows.Cast<DataGridViewRow>()
                .Single(r => (string)r.Cells["NumeroDocumento2"].Value == pDocumento).Cells["EstadoSIAT"].Value?.ToString();
            Assert.Equal("VALIDA", Estado(documentos[0]));
            Assert.Equal("EL DOCUMENTO NO EXISTE EN LA ADMINISTRACION TRIBUTARIA (NO FUE RECIBIDO)", Estado(documentos[1]));
            // The verification sets the invoice the tax service never received back to not sent,
            // so it can be sent again.
            Assert.Equal("No enviado", FacturasFueraDeLinea().Single(x => x.NumeroDocumento == documentos[1]).EnviadoSIN);
        }
    }
}
