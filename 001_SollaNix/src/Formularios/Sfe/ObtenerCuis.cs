/*
 * Windows Forms dialog that lists the stored CUIS records for the current tax system and lets the
 * user request a new one from the web service. When the form is shown, LlenarDatos fills the grid
 * and notification label, and disables the obtain button when any record is active. The obtain
 * button checks connectivity, runs ObtieneCuis inside a WaitWindow, reads the shared response
 * field to choose a message, then reloads the grid. ObtieneCuis writes response and the click
 * handler reads it after the dialog closes, so the call must finish before that read.
 */
using SollaNix.Repositorio;
using SollaNix.Repositorio.Interfaces;
using SollaNix.Services.WebApi;
using SollaNix.Services.Interfaces;
using Herramientas;
using Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios.Sfe
{
    public class ObtenerCuis : FormBase
    {
        private ISfe_CuisRepositorio _Sfe_CuisRepositorio;
        /// <summary>
        /// Built with the SFE token and used only for the web service request;
        /// _Sfe_CuisRepositorio, built without it, reads and inserts the stored records.
        /// </summary>
        private ISfe_CuisRepositorio _ApiCuisRepositorio;
        private ISucursalesServices _SucursalesServices;
        private IConfigRepositorio _ConfigRepositorio;
        private List<Sfe_CuisDto> _Sfe_CuisDtos;
        private FechaServidorDto _FechaServidorDto;
        /// <summary>
        /// Written by ObtieneCuis and read by fbtnObtenerCuis_Click after the wait dialog closes;
        /// null means the request threw.
        /// </summary>
        private CuisResponseDto response;
        public ObtenerCuis()
        {
            InitializeComponent();
            _Sfe_CuisRepositorio = new Sfe_CuisRepositorio(Principal.HttpClient);
            _ApiCuisRepositorio = new Sfe_CuisRepositorio(Principal.HttpClient, Principal.FMain.TokenSfe);
            _ConfigRepositorio = new ConfigRepositorio(Principal.HttpClient);
            _SucursalesServices = new SucursalesServices(Principal.HttpClient, false);
        }

        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
        }

        /// <summary>
        /// Wired to Shown in InitializeComponent, so the grid loads after the form is on screen.
        /// </summary>
        private async void ObtenerCufd_Shown(object sender, EventArgs e)
        {
            await LlenarDatos();
        }

        private void fbtnGuardarCuis_Click(object sender, EventArgs e)
        {

        }

        private async void fbtnObtenerCuis_Click(object sender, EventArgs e)
        {
            try
            {
                if (await Principal.VerificarConexionInternet())
                {
                    // ObtieneCuis is blocked on with Wait inside the lambda. It catches its own
                    // exceptions and shows them through Invoke, so it can report errors when
                    // WaitWindow runs it off the UI thread.
                    using (WaitWindow frm = new WaitWindow(() => ObtieneCuis().Wait()))
                    {
                        frm.MaxSegundos = 10;
                        frm.tituloWaitWindows = "Obteniendo Codigo CUIS";
                        frm.ShowDialog(this);
                    }
                    // A null response means ObtieneCuis already showed the exception text, so
                    // nothing more is shown here.
                    if (response != null)
                    {
                        if (response.transaccion)
                            MostrarMensajes("", 2);
                        else
                            MostrarMensajes("", 1);
                    }
                    else
                    {
                    }
                }
                else
                {
                    MostrarMensajes("SIN CONEXION A INTERNET", 3);
                }
                // Runs on both the online and offline paths, so the label and button always
                // reflect the stored records after a click.
                await LlenarDatos();
                Refresh();
            }
            catch (Exception ex)
            {
                MostrarMensajes(ex.Message, 1);
            }
        }

        private void fbtnSalirCuis_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves a record only when the service reports transaccion true. Any exception is shown
        /// and sets response to null, which the caller reads as no answer.
        /// </summary>
        private async Task ObtieneCuis()
        {

            try
            {
                _FechaServidorDto = await _ConfigRepositorio.GetFechaServidorAsync(true);
                var request = Principal.ObtenerCuisRequest();
                response = await _ApiCuisRepositorio.ApiObtenerCuisAsync(request, true);

                // If the service returns null, reading transaccion throws, and the catch below
                // clears response.
                if (response.transaccion)
                {
                    // A new record goes in with CuisId 0, a fixed CodigoModalidad of 2, and its
                    // branch, point of sale and system taken from Principal.
                    Sfe_CuisDto cuisNew = new Sfe_CuisDto
                    {
                        SucursalId = Principal.WSUCURSALID,
                        CuisId = 0,
                        CodigoSucursal = Principal.WSUCURSALID_SIN,
                        PuntoVentaId = Principal.WCOD_PUNTO_VENTA,
                        SistemaId = Principal.SistemasImpuestosInternosDto.SistemaId,
                        CodigoModalidad = 2,
                        CodigoCuis = response.codigo,
                        FechaVigencia = Convert.ToDateTime(Funciones.FechaToStringIso3(response.fechaVigencia)),
                        Activo = true,
                    };

                    var resultado = await _Sfe_CuisRepositorio.InsertAsync(cuisNew, true);

                }

            }
            catch (Exception ex)
            {
                response = null;
                Invoke(new Action(() => MostrarMensajes(ex.Message, 1)));
            }
        }

        /// <summary>
        /// Returns true when the grid and label were refreshed and false after an exception. The
        /// callers in this form ignore the result.
        /// </summary>
        private async Task<bool> LlenarDatos()
        {
            try
            {
                // Rows are added by hand below, so any bound source is dropped before the rows are
                // cleared.
                dgwDatos.DataSource = null;
                dgwDatos.Rows.Clear();
                dgwDatos.Refresh();
                var fecha = await _ConfigRepositorio.GetFechaServidorAsync(true);
                dtpFecha.Value = fecha.Fecha;
                // Only the branch name from this lookup is used, and it is the same on every row.
                SucursalBusquedaDto sucursal = await _SucursalesServices.SucursalBusquedaPorIdAsync(Principal.WSUCURSALID);
                _Sfe_CuisDtos = await _Sfe_CuisRepositorio.ObtenerPorSistemaIdAsync(Principal.SistemasImpuestosInternosDto.SistemaId, true, false);
                if (_Sfe_CuisDtos != null)
                {
                    bool activo = false;
                    lblNotificacion.ForeColor = Color.FromArgb(45, 60, 100);
                    // Each record adds one row. When any record is active, Principal.CuisDto is
                    // set to the list's first element, not to the active item. For example, with
                    // [inactive A, active B], CuisDto becomes A.
                    foreach (var item in _Sfe_CuisDtos)
                    {
                        if (item.Activo)
                        {
                            Principal.CuisDto = _Sfe_CuisDtos.FirstOrDefault();
                            Principal.ObtenerListaRequestDto();
                            activo = true;
                        }
                        dgwDatos.Rows.Add(item.CodigoCuis, sucursal.Nombre, item.FechaVigencia.ToString(), item.Activo);
                    }
                    // When no record is active, the button keeps whatever Enabled state it already
                    // had; this branch never enables it.
                    if (activo)
                    {
                        lblNotificacion.Text = "Cuis Asignado en la fecha elegida.";
                        fbtnObtenerCuis.Enabled = false;
                    }
                    else
                        lblNotificacion.Text = "No existe Cuis activo en la fecha elegida, por favor obtenga un nuevo cuis.";
                    dgwDatos.Refresh();
                }
                else
                {
                    // A null list gets red text and re-enables the button. An empty but non-null
                    // list instead takes the branch above, with no rows and the "no active"
                    // message.
                    lblNotificacion.ForeColor = Color.Red;
                    lblNotificacion.Text = "No existe Cuis asignado en la fecha elegida, por favor obtenga un nuevo cuis.";
                    fbtnObtenerCuis.Enabled = true;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Disabling the button after a load failure stops a request from being made while
                // the stored records are unknown.
                fbtnObtenerCuis.Enabled = false;
                MostrarMensajes(ex.Message, 1);
                return false;
            }
        }
#region FormUI
        private FontAwesome.Sharp.IconButton fbtnSalirCuis;
        private FontAwesome.Sharp.IconButton fbtnObtenerCuis;
        private DataGridView dgwDatos;
        private FontAwesome.Sharp.IconButton fbtnGuardar;
        private DataGridViewTextBoxColumn Codigo;
        private DataGridViewTextBoxColumn Sucursal;
        private DataGridViewTextBoxColumn FechaVigencia;
        private DataGridViewCheckBoxColumn Activo;
        private DateTimePicker dtpFecha;
        private Label lblNotificacion;
        private System.ComponentModel.IContainer components = null;

        /// <summary> Limpiar los recursos que se estén usando. </summary>
        /// <param name="disposing">
        ///     true si los recursos administrados se deben desechar;
        ///     false en caso contrario.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.fbtnSalirCuis = new FontAwesome.Sharp.IconButton();
            this.fbtnObtenerCuis = new FontAwesome.Sharp.IconButton();
            this.dgwDatos = new System.Windows.Forms.DataGridView();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sucursal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaVigencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Activo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fbtnGuardar = new FontAwesome.Sharp.IconButton();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.lblNotificacion = new System.Windows.Forms.Label();
            this.pnlTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInferior
            // 
            this.pnlInferior.Location = new System.Drawing.Point(0, 371);
            this.pnlInferior.Size = new System.Drawing.Size(898, 2);
            // 
            // pnlLateralDerecha
            // 
            this.pnlLateralDerecha.Location = new System.Drawing.Point(898, 0);
            this.pnlLateralDerecha.Size = new System.Drawing.Size(2, 373);
            // 
            // mLblTitulo
            // 
            this.mLblTitulo.Size = new System.Drawing.Size(870, 24);
            this.mLblTitulo.Text = "Obtiene CUIS";
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Size = new System.Drawing.Size(898, 24);
            // 
            // fbtnClose
            // 
            this.fbtnClose.FlatAppearance.BorderSize = 0;
            this.fbtnClose.Location = new System.Drawing.Point(870, 0);
            // 
            // fbtnSalirCuis
            // 
            this.fbtnSalirCuis.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnSalirCuis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnSalirCuis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnSalirCuis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnSalirCuis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnSalirCuis.IconChar = FontAwesome.Sharp.IconChar.SignOutAlt;
            this.fbtnSalirCuis.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnSalirCuis.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnSalirCuis.IconSize = 22;
            this.fbtnSalirCuis.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalirCuis.Location = new System.Drawing.Point(408, 338);
            this.fbtnSalirCuis.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnSalirCuis.Name = "fbtnSalirCuis";
            this.fbtnSalirCuis.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnSalirCuis.Size = new System.Drawing.Size(85, 28);
            this.fbtnSalirCuis.TabIndex = 46;
            this.fbtnSalirCuis.Text = "&Salir";
            this.fbtnSalirCuis.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnSalirCuis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnSalirCuis.UseVisualStyleBackColor = false;
            this.fbtnSalirCuis.Click += new System.EventHandler(this.fbtnSalirCuis_Click);
            // 
            // fbtnObtenerCuis
            // 
            this.fbtnObtenerCuis.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnObtenerCuis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnObtenerCuis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnObtenerCuis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnObtenerCuis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnObtenerCuis.IconChar = FontAwesome.Sharp.IconChar.Random;
            this.fbtnObtenerCuis.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnObtenerCuis.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnObtenerCuis.IconSize = 22;
            this.fbtnObtenerCuis.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnObtenerCuis.Location = new System.Drawing.Point(773, 68);
            this.fbtnObtenerCuis.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnObtenerCuis.Name = "fbtnObtenerCuis";
            this.fbtnObtenerCuis.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnObtenerCuis.Size = new System.Drawing.Size(114, 26);
            this.fbtnObtenerCuis.TabIndex = 45;
            this.fbtnObtenerCuis.Text = "&Obtener Cuis";
            this.fbtnObtenerCuis.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnObtenerCuis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnObtenerCuis.UseVisualStyleBackColor = false;
            this.fbtnObtenerCuis.Click += new System.EventHandler(this.fbtnObtenerCuis_Click);
            // 
            // dgwDatos
            // 
            this.dgwDatos.AllowUserToAddRows = false;
            this.dgwDatos.AllowUserToDeleteRows = false;
            this.dgwDatos.AllowUserToOrderColumns = true;
            this.dgwDatos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.dgwDatos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwDatos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgwDatos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwDatos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwDatos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwDatos.ColumnHeadersHeight = 30;
            this.dgwDatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Codigo,
            this.Sucursal,
            this.FechaVigencia,
            this.Activo});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwDatos.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwDatos.EnableHeadersVisualStyles = false;
            this.dgwDatos.GridColor = System.Drawing.SystemColors.ScrollBar;
            this.dgwDatos.Location = new System.Drawing.Point(13, 115);
            this.dgwDatos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgwDatos.Name = "dgwDatos";
            this.dgwDatos.ReadOnly = true;
            this.dgwDatos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgwDatos.RowHeadersWidth = 25;
            this.dgwDatos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwDatos.Size = new System.Drawing.Size(874, 217);
            this.dgwDatos.TabIndex = 47;
            // 
            // Codigo
            // 
            this.Codigo.DataPropertyName = "Codigo";
            this.Codigo.HeaderText = "Codigo";
            this.Codigo.MaxInputLength = 5;
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 440;
            // 
            // Sucursal
            // 
            this.Sucursal.HeaderText = "Sucursal";
            this.Sucursal.Name = "Sucursal";
            this.Sucursal.ReadOnly = true;
            this.Sucursal.Width = 150;
            // 
            // FechaVigencia
            // 
            this.FechaVigencia.HeaderText = "Fecha Vigencia";
            this.FechaVigencia.Name = "FechaVigencia";
            this.FechaVigencia.ReadOnly = true;
            this.FechaVigencia.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FechaVigencia.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FechaVigencia.Width = 130;
            // 
            // Activo
            // 
            this.Activo.HeaderText = "Activo";
            this.Activo.Name = "Activo";
            this.Activo.ReadOnly = true;
            this.Activo.Width = 50;
            // 
            // fbtnGuardar
            // 
            this.fbtnGuardar.BackColor = System.Drawing.SystemColors.Window;
            this.fbtnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fbtnGuardar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fbtnGuardar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fbtnGuardar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnGuardar.IconChar = FontAwesome.Sharp.IconChar.Save;
            this.fbtnGuardar.IconColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
            this.fbtnGuardar.IconFont = FontAwesome.Sharp.IconFont.Regular;
            this.fbtnGuardar.IconSize = 22;
            this.fbtnGuardar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGuardar.Location = new System.Drawing.Point(718, 335);
            this.fbtnGuardar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fbtnGuardar.Name = "fbtnGuardar";
            this.fbtnGuardar.Padding = new System.Windows.Forms.Padding(4, 1, 0, 0);
            this.fbtnGuardar.Size = new System.Drawing.Size(83, 26);
            this.fbtnGuardar.TabIndex = 48;
            this.fbtnGuardar.Text = "&Guardar";
            this.fbtnGuardar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fbtnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fbtnGuardar.UseVisualStyleBackColor = false;
            this.fbtnGuardar.Visible = false;
            this.fbtnGuardar.Click += new System.EventHandler(this.fbtnGuardarCuis_Click);
            // 
            // dtpFecha
            // 
            this.dtpFecha.Enabled = false;
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha.Location = new System.Drawing.Point(13, 49);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Size = new System.Drawing.Size(99, 22);
            this.dtpFecha.TabIndex = 49;
            // 
            // lblNotificacion
            // 
            this.lblNotificacion.AutoSize = true;
            this.lblNotificacion.BackColor = System.Drawing.Color.Transparent;
            this.lblNotificacion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblNotificacion.Location = new System.Drawing.Point(13, 95);
            this.lblNotificacion.Name = "lblNotificacion";
            this.lblNotificacion.Size = new System.Drawing.Size(0, 17);
            this.lblNotificacion.TabIndex = 50;
            // 
            // ObtenerCuis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 373);
            this.Controls.Add(this.lblNotificacion);
            this.Controls.Add(this.dtpFecha);
            this.Controls.Add(this.fbtnGuardar);
            this.Controls.Add(this.dgwDatos);
            this.Controls.Add(this.fbtnSalirCuis);
            this.Controls.Add(this.fbtnObtenerCuis);
            this.Name = "ObtenerCuis";
            this.Text = "ObtenerCufd";
            this.Shown += new System.EventHandler(this.ObtenerCufd_Shown);
            this.Controls.SetChildIndex(this.pnlLateralDerecha, 0);
            this.Controls.SetChildIndex(this.pnlInferior, 0);
            this.Controls.SetChildIndex(this.pnlTitulo, 0);
            this.Controls.SetChildIndex(this.fbtnObtenerCuis, 0);
            this.Controls.SetChildIndex(this.fbtnSalirCuis, 0);
            this.Controls.SetChildIndex(this.dgwDatos, 0);
            this.Controls.SetChildIndex(this.fbtnGuardar, 0);
            this.Controls.SetChildIndex(this.dtpFecha, 0);
            this.Controls.SetChildIndex(this.lblNotificacion, 0);
            this.pnlTitulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwDatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
