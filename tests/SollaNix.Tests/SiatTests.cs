/*
 * Drives the SIAT forms the way a user would and then checks the database, the grids and the
 * shared `Principal` state against each other. Each test starts a session and opens a form by
 * name. It then invokes its private click handlers by name and waits for the notification label or
 * the message log to change. Finally it reads the stored CUIS, CUFD, catalogue or homologation
 * rows back through the repositories. `CaducarCuis` and `CaducarCufd` store a record that expires
 * almost at once, which puts the forms into their "no code in force" state. The rejection test
 * overwrites `Principal.CuisDto` and `Principal.WSUCURSALID_SIN` and puts them back in a
 * `finally`, because later tests read the same static fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Models;
using SollaNix.Formularios;
using SollaNix.Repositorio;
using Xunit;

namespace SollaNix.Tests
{
    /// <summary>SIAT codes and catalogues: ObtenerCuis, ObtenerCufd, SincronizacionCatalogos, HomologacionProductos.</summary>
    public class SiatTests
    {
        #region Apoyo

        /// <summary>
        /// Switches the session online before opening the form. It returns only after the
        /// notification label has text, so that asserts on the label see the result of the form's
        /// startup check and not an empty label.
        /// </summary>
        private static Form AbrirConInternet(string pFormulario)
        {
            Sesion.ConInternet();
            var form = Sesion.Abrir(pFormulario);
            Sesion.Esperar(() => Sesion.Control<Label>(form, "lblNotificacion").Text != "");
            return form;
        }

        /// <summary>Stores a CUIS that lapses in a second: the server retires the one in force for the branch.</summary>
        private static void CaducarCuis()
        {
            // The code is "CADUCO" plus the current ticks, so each call stores a distinct code
            // that the tests can tell apart from one issued by the gateway. Its validity runs only
            // one second past now.
            Sesion.Ejecutar(() => new Sfe_CuisRepositorio(Principal.HttpClient).InsertAsync(new Sfe_CuisDto
            {
                SucursalId = Principal.WSUCURSALID, CodigoSucursal = Principal.WSUCURSALID_SIN, PuntoVentaId = Principal.WCOD_PUNTO_VENTA,
                SistemaId = Principal.SistemasImpuestosInternosDto.SistemaId, CodigoModalidad = 2,
                CodigoCuis = "CADUCO" + DateTime.Now.Ticks, FechaVigencia = DateTime.Now.AddSeconds(1), Activo = true
            }, true));
            // Sleeping 1500 ms outlasts the one-second validity, so the record has already expired
            // when the next form checks it. Anything under 1000 ms would leave it in force.
            Thread.Sleep(1500);
        }

        /// <summary>The same for the CUFD of the branch.</summary>
        private static void CaducarCufd()
        {
            // The CUFD takes its CUIS id and point of sale from `Principal.CuisDto`, so that must
            // already be set, as it is after `Sesion.Iniciar` in every test here.
            Sesion.Ejecutar(() => new Sfe_CufdRepositorio(Principal.HttpClient).InsertAsync(new Sfe_CufdDto
            {
                SucursalId = Principal.WSUCURSALID, CodigoSucursal = Principal.WSUCURSALID_SIN, PuntoVentaId = Principal.CuisDto.PuntoVentaId,
                CuisId = Principal.CuisDto.CuisId, CodigoCufd = "CADUCO" + DateTime.Now.Ticks, CodigoControl = "0",
                Fecha = DateTime.Today, FechaRegistro = DateTime.Now, FechaVigencia = DateTime.Now.AddSeconds(1), Activo = true
            }, true));
            // As with the CUIS, the sleep must outlast the one-second validity.
            Thread.Sleep(1500);
        }

        /// <summary>
        /// Reads the branch's CUFDs for today, with the date formatted as yyyy-MM-dd. The result
        /// includes inactive ones, so callers count active records through the `Activo` flag.
        /// </summary>
        private static List<Sfe_CufdDto> CufdsDeHoy() =>
            Sesion.Ejecutar(() => new Sfe_CufdRepositorio(Principal.HttpClient).GetPorFechaAsync(Principal.WSUCURSALID, DateTime.Today.ToString("yyyy-MM-dd"), false, true));

        #endregion

        #region CUIS y CUFD

        /// <summary>
        /// After the click, exactly one CUIS must be stored for the system. It must not be the
        /// CADUCO one, and it must show as active in the first grid row and be copied into both
        /// `Principal.CuisDto` and the shared request DTO.
        /// </summary>
        [Fact]
        public void ObtenerCuisPideUnCuisALaPasarelaLoGuardaYLoMuestraActivo()
        {
            Sesion.Iniciar();
            // Unless the CUIS in force is expired first, the form opens with its request button
            // disabled and the click does nothing.
            CaducarCuis();
            var form = AbrirConInternet("ObtenerCuis");

            Sesion.Llamar(form, "fbtnObtenerCuis_Click", null, EventArgs.Empty);
            // The label changing to the assigned text is the signal that the request has finished.
            Sesion.Esperar(() => Sesion.Control<Label>(form, "lblNotificacion").Text == "Cuis Asignado en la fecha elegida.");

            var guardados = Sesion.Ejecutar(() => new Sfe_CuisRepositorio(Principal.HttpClient).ObtenerPorSistemaIdAsync(Principal.SistemasImpuestosInternosDto.SistemaId, true, true));
            var fila = Sesion.Control<DataGridView>(form, "dgwDatos").Rows[0];
            Assert.Equal("El proceso se realizó correctamente.", Sesion.Mensajes.Last());
            // `Single()` also asserts that the expired CADUCO record no longer counts once the new
            // CUIS is stored.
            Assert.False(guardados.Single().CodigoCuis.StartsWith("CADUCO"));
            Assert.Equal(guardados.Single().CodigoCuis, fila.Cells["Codigo"].Value);
            Assert.True((bool)fila.Cells["Activo"].Value);
            Assert.Equal(guardados.Single().CodigoCuis, Principal.CuisDto.CodigoCuis);
            // Later SIAT requests are built from `ListaRequestDto`, so it must carry the new code
            // as well.
            Assert.Equal(Principal.CuisDto.CodigoCuis, Principal.ListaRequestDto.cuis);
        }

        [Fact]
        public void ObtenerCufdPideUnCufdALaPasarelaLoGuardaYLoMuestraActivo()
        {
            Sesion.Iniciar();
            CaducarCufd();
            var form = AbrirConInternet("ObtenerCufd");

            Sesion.Llamar(form, "fbtnObtenerCufd_Click", null, EventArgs.Empty);
            Sesion.Esperar(() => Sesion.Control<Label>(form, "lblNotificacion").Text == "Cufd Asignado en la fecha elegida.");

            var activo = Sesion.Ejecutar(() => new Sfe_CufdRepositorio(Principal.HttpClient).GetCufdActivoAsync(Principal.WSUCURSALID, true));
            var filas = Sesion.Control<DataGridView>(form, "dgwDatos").Rows.Cast<DataGridViewRow>();
            Assert.Equal("El proceso se realizó correctamente.", Sesion.Mensajes.Last());
            // The test expects the stored code to start with "BQ". This also rules out the CADUCO
            // record being the active one.
            Assert.StartsWith("BQ", activo.CodigoCufd);
            Assert.Equal(Principal.CuisDto.CuisId, activo.CuisId);
            // The grid can list several of today's CUFDs, so the test picks the row whose code
            // matches the active one and requires it to be ticked.
            Assert.True((bool)filas.Single(f => (string)f.Cells["Codigo"].Value == activo.CodigoCufd).Cells["Activo"].Value);
            Assert.Equal(activo.CodigoCufd, Principal.CufdActivoDto.CodigoCufd);
            // With a CUFD in force the request button is disabled, which prevents a second request
            // on the same form.
            Assert.False(Sesion.Control<Control>(form, "fbtnObtenerCufd").Enabled);
        }

        [Fact]
        public void UnaSolicitudQueLaPasarelaRechazaMuestraElMensajeDelCodigo()
        {
            Sesion.Iniciar();
            // Both values are overwritten below and restored in `finally`, so a failing assert
            // cannot leave a fake CUIS or branch for the next test.
            int sucursalSin = Principal.WSUCURSALID_SIN;
            var cuis = Principal.CuisDto;
            try
            {
                CaducarCufd();
                var cufd = AbrirConInternet("ObtenerCufd");
                // Ids and point of sale are kept and only the code is unissued, so the request
                // reaches the gateway and is refused with CUIS INEXISTENTE.
                Principal.CuisDto = new Sfe_CuisDto { CodigoCuis = "NOEMITIDO", CuisId = cuis.CuisId, PuntoVentaId = cuis.PuntoVentaId };
                Sesion.Llamar(cufd, "fbtnObtenerCufd_Click", null, EventArgs.Empty);
                Sesion.Esperar(() => Sesion.Mensajes.Any(m => m.Contains("CUIS INEXISTENTE")));
                // A refused request must not leave any of today's CUFDs active.
                Assert.DoesNotContain(CufdsDeHoy(), c => c.Activo);
                // Putting the real CUIS back and clicking again on the same form shows that it
                // recovers after a refusal and stores exactly one active CUFD.
                Principal.CuisDto = cuis;
                Sesion.Llamar(cufd, "fbtnObtenerCufd_Click", null, EventArgs.Empty);
                Sesion.Esperar(() => Sesion.Mensajes.Last() == "El proceso se realizó correctamente.");
                Assert.Single(CufdsDeHoy(), c => c.Activo);

                CaducarCuis();
                var formCuis = AbrirConInternet("ObtenerCuis");
                // A branch code the gateway does not know makes the CUIS request fail with
                // SUCURSAL INEXISTENTE.
                Principal.WSUCURSALID_SIN = 99;
                Sesion.Llamar(formCuis, "fbtnObtenerCuis_Click", null, EventArgs.Empty);
                Sesion.Esperar(() => Sesion.Mensajes.Any(m => m.Contains("SUCURSAL INEXISTENTE")));
                // The lookup returns null, so the failed request stored no CUIS in place of the
                // expired one.
                Assert.Null(Sesion.Ejecutar(() => new Sfe_CuisRepositorio(Principal.HttpClient).ObtenerPorSistemaIdAsync(Principal.SistemasImpuestosInternosDto.SistemaId, true, false)));
            }
            finally
            {
                Principal.WSUCURSALID_SIN = sucursalSin;
                Principal.CuisDto = cuis;
            }
        }

        /// <summary>
        /// This test relies on a CUIS already being in force when it starts. Only after
        /// `CaducarCuis` does the form show an empty grid and an enabled button.
        /// </summary>
        [Fact]
        public void UnCuisVigenteBloqueaLaSolicitudYUnoVencidoDejaDeEstarActivo()
        {
            Sesion.Iniciar();
            var form = AbrirConInternet("ObtenerCuis");
            Assert.Equal("Cuis Asignado en la fecha elegida.", Sesion.Control<Label>(form, "lblNotificacion").Text);
            Assert.False(Sesion.Control<Control>(form, "fbtnObtenerCuis").Enabled);
            // The form is closed so that the second instance runs its startup check again against
            // the updated data.
            form.Close();

            CaducarCuis();
            form = AbrirConInternet("ObtenerCuis");
            Assert.Equal("No existe Cuis asignado en la fecha elegida, por favor obtenga un nuevo cuis.", Sesion.Control<Label>(form, "lblNotificacion").Text);
            Assert.Empty(Sesion.Control<DataGridView>(form, "dgwDatos").Rows);
            Assert.True(Sesion.Control<Control>(form, "fbtnObtenerCuis").Enabled);
        }

        [Fact]
        public void UnCufdVigenteBloqueaLaSolicitudYUnoVencidoQuedaInactivo()
        {
            Sesion.Iniciar();
            CaducarCufd();
            var form = AbrirConInternet("ObtenerCufd");
            // The test takes the first of today's records and expects it to be the one just
            // expired. The order of the listing therefore matters here.
            var caducado = CufdsDeHoy().First();
            Assert.StartsWith("CADUCO", caducado.CodigoCufd);
            Assert.False(caducado.Activo);
            Assert.Equal("No existe Cufd activo en la fecha elegida, por favor obtenga un nuevo cufd.", Sesion.Control<Label>(form, "lblNotificacion").Text);
            Assert.True(Sesion.Control<Control>(form, "fbtnObtenerCufd").Enabled);

            Sesion.Llamar(form, "fbtnObtenerCufd_Click", null, EventArgs.Empty);
            Sesion.Esperar(() => Sesion.Control<Label>(form, "lblNotificacion").Text == "Cufd Asignado en la fecha elegida.");
            // Reopening proves that the active state was persisted, not merely set on the open
            // form.
            form.Close();
            form = AbrirConInternet("ObtenerCufd");
            Assert.Single(CufdsDeHoy(), c => c.Activo);
            Assert.Equal("Cufd Asignado en la fecha elegida.", Sesion.Control<Label>(form, "lblNotificacion").Text);
            Assert.False(Sesion.Control<Control>(form, "fbtnObtenerCufd").Enabled);
        }

        #endregion

        #region Catalogos y homologacion

        [Fact]
        public void SincronizacionCatalogosDescargaUnCatalogoLoGuardaYMuestraSusFilas()
        {
            Sesion.Iniciar();
            var form = Sesion.Abrir("SincronizacionCatalogos");
            var catalogos = Sesion.Control<DataGridView>(form, "dgwCatalogos");
            Sesion.Esperar(() => catalogos.Rows.Count > 0);

            // 1: actividades, read back with option 1, and offered by HomologacionProductos.
            catalogos.CurrentCell = catalogos.Rows.Cast<DataGridViewRow>().Single(f => Convert.ToInt32(f.Cells[0].Value) == 1).Cells[0];
            // Counting messages beforehand lets the wait detect the next message whatever its
            // text. The assert below then checks that text.
            int mensajes = Sesion.Mensajes.Count;
            Sesion.Llamar(form, "fbtnProcesar_Click", null, EventArgs.Empty);
            Sesion.Esperar(() => Sesion.Mensajes.Count > mensajes);

            var guardados = Sesion.Ejecutar(() => new CatalogosRepositorio(Principal.HttpClient).CatalogosSiatAsync<CatalogoActividadDto>(1, true, "", true));
            // The filter drops the grid's new-row placeholder, if there is one, so only downloaded
            // rows are compared.
            var filas = Sesion.Control<DataGridView>(form, "dgwCatalogoSincronizado").Rows.Cast<DataGridViewRow>().Where(f => !f.IsNewRow).ToList();
            Assert.Equal("El proceso se realizó correctamente.", Sesion.Mensajes.Last());
            // Catalogue 1 must yield exactly these two CAEB codes in this order, and the stored
            // rows must come back in the same order.
            Assert.Equal(new[] { "471110", "791100" }, filas.Select(f => f.Cells[0].Value.ToString()));
            Assert.Equal(filas.Select(f => f.Cells[0].Value.ToString()), guardados.Select(g => g.CodigoCaeb));

            mensajes = Sesion.Mensajes.Count;
            var homologacion = Sesion.Abrir("HomologacionProductos");
            // Once the activity combo has items, pumping pending UI messages and comparing the
            // message count shows that opening the form raised no message.
            Sesion.Esperar(() => Sesion.Control<ComboBox>(homologacion, "cmbActividadEconomica").Items.Count > 0);
            Sesion.Bombear();
            Assert.Equal(mensajes, Sesion.Mensajes.Count);
        }

        [Fact]
        public void HomologacionProductosGuardaElCodigoSiatQueLuegoLeeLaVenta()
        {
            Sesion.Iniciar();
            var form = Sesion.Abrir("HomologacionProductos");
            var siat = Sesion.Control<DataGridView>(form, "dgwDatosSiat");
            var propios = Sesion.Control<DataGridView>(form, "dgwDatosSoltenix");
            Sesion.Esperar(() => siat.Rows.Count > 0 && propios.Rows.Count > 0);

            // Selecting a cell is what marks SIAT product 62111 as the pairing target.
            siat.CurrentCell = siat.Rows.Cast<DataGridViewRow>().Single(f => f.Cells["codigoProducto"].Value.ToString() == "62111").Cells["DescripcionProducto"];
            // The first own product not yet homologated.
            propios.CurrentCell = propios.Rows[0].Cells["Nombre"];
            // The code is read before saving because the product leaves the own-products grid once
            // homologated.
            string codigo = (string)propios.Rows[0].Cells["Codigo"].Value;
            // The double-click handler receives column 1 and the current row, so it pairs that own
            // product with the selected SIAT product.
            Sesion.Llamar(form, "dgwDatosSoltenix_CellDoubleClick", propios, new DataGridViewCellEventArgs(1, propios.CurrentRow.Index));
            Sesion.Llamar(form, "fbtnGuardarDatos_Click", null, EventArgs.Empty);
            // The test waits for the first message and expects it to be the success text.
            Sesion.Esperar(() => Sesion.Mensajes.Count > 0);

            var guardados = Sesion.Ejecutar(() => new Sfe_HomologacionProductosServiciosRepositorio(Principal.HttpClient).GetListaProductosHomologadosAsync(true, true));
            Assert.Equal("El proceso se realizó correctamente.", Sesion.Mensajes.Last());
            Assert.Equal("62111", guardados.Single(h => h.CodigoId == codigo).CodigoIdSin);
            // P001 is expected to be homologated to 99100 already. That pair must survive the save
            // untouched.
            Assert.Equal("99100", guardados.Single(h => h.CodigoId == "P001").CodigoIdSin);
            // Facturar finds the product (only homologated ones are sold) and reads its SIAT code from this list.
            Assert.Single(Sesion.Ejecutar(() => new Sfe_HomologacionProductosServiciosRepositorio(Principal.HttpClient).GetProductosConPreciosAsync(false, codigo, false, true)));
            // `HomologacionMostrarDatosDtos` is the in-memory list the sale reads, so the new pair
            // and its activity must be there right after saving.
            var venta = Principal.HomologacionMostrarDatosDtos.Where(x => x.CodigoId == codigo).First();
            Assert.Equal("62111", venta.CodigoIdSin);
            Assert.Equal("471110", venta.CodigoActividad);
            Assert.DoesNotContain(propios.Rows.Cast<DataGridViewRow>(), f => (string)f.Cells["Codigo"].Value == codigo);

            // Deleting the pair and saving again leaves the product as it was.
            var homologados = Sesion.Control<DataGridView>(form, "dgwPrudctosHomologados");
            homologados.CurrentCell = homologados.Rows.Cast<DataGridViewRow>().Single(f => (string)f.Cells["CodigoId"].Value == codigo).Cells["Unidad"];
            // A Yes answer accepts the delete confirmation. It is set back to No before saving, so
            // that any question the save asks is answered No.
            Sesion.RespuestaSiNo = DialogResult.Yes;
            Sesion.Llamar(form, "fbtnEliminarProducto_Click", null, EventArgs.Empty);
            Sesion.RespuestaSiNo = DialogResult.No;
            Sesion.Llamar(form, "fbtnGuardarDatos_Click", null, EventArgs.Empty);
            // After the delete and save, the pair is gone from the sale list and the product is
            // offered in the own-products grid again.
            Assert.DoesNotContain(Principal.HomologacionMostrarDatosDtos, x => x.CodigoId == codigo);
            Assert.Contains(propios.Rows.Cast<DataGridViewRow>(), f => (string)f.Cells["Codigo"].Value == codigo);
        }

        #endregion
    }
}
