using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Models;
using SollaNix.Formularios;

namespace SollaNix.Herramientas
{
    /// <summary>
    /// Helpers shared by the forms: opening MDI children, the menu tree, messages, key filters and
    /// the Excel export.
    /// </summary>
    public static class UtilFunciones
    {
        #region Declaracion de Variables

        private const string C_TituloMensaje = "Mensaje al Usuario";
        private static readonly Color C_ColorTema = Color.FromArgb(45, 60, 100);

        #endregion

        #region Formularios

        /// <summary>
        /// Shows pFormHijo as an MDI child of pFormPadre and brings it to the front. With pCentrar
        /// the child is centred in the MDI area and stays centred when the area is resized (Login);
        /// otherwise it opens at the top left, to the right of Principal's side menu. A form that
        /// was hidden (the search help) is shown again. When pFormPadre is null or not an MDI
        /// container the form is shown on its own.
        /// </summary>
        public static void EjecutarFormHijo(Form pFormPadre, Form pFormHijo, bool pCentrar = true)
        {
            if (pFormHijo == null)
                throw new ArgumentNullException(nameof(pFormHijo));

            MdiClient areaMdi = null;
            if (pFormPadre != null && pFormPadre.IsMdiContainer)
            {
                pFormHijo.MdiParent = pFormPadre;
                areaMdi = pFormPadre.Controls.OfType<MdiClient>().FirstOrDefault();
            }

            if (areaMdi != null)
            {
                pFormHijo.StartPosition = FormStartPosition.Manual;
                if (pCentrar)
                {
                    CentrarFormulario(pFormHijo, areaMdi);
                    EventHandler centrar = (s, e) => CentrarFormulario(pFormHijo, areaMdi);
                    areaMdi.Resize += centrar;
                    pFormHijo.FormClosed += (s, e) => areaMdi.Resize -= centrar;
                }
                else
                {
                    pFormHijo.Location = new Point(AnchoMenuLateral(pFormPadre), 0);
                }
            }

            pFormHijo.Show();
            pFormHijo.BringToFront();
            pFormHijo.Activate();
        }

        /// <summary>
        /// Opens a form of type pTipo as an MDI child of Principal with Tag = pTag (the SubMenu
        /// title). A child of the same type and Tag that is already open, even hidden, is shown
        /// again instead of creating a second one.
        /// </summary>
        public static void OpenForm(Type pTipo, string pTag)
        {
            Principal principal = Principal.FMain;
            Form existente = principal?.MdiChildren
                .FirstOrDefault(f => f.GetType() == pTipo && f.Tag != null && f.Tag.ToString() == pTag);

            if (existente != null)
            {
                EjecutarFormHijo(principal, existente, false);
                return;
            }

            Form formulario = (Form)Activator.CreateInstance(pTipo);
            // SubMenu reads its Tag in Load, so it is set before the form is shown.
            formulario.Tag = pTag;
            EjecutarFormHijo(principal, formulario, false);
        }

        /// <summary>
        /// Creates the form whose class is named pNombreFormulario (simple name such as
        /// "EnviaFacturasOffline", or full name) from the forms of pAssembly under
        /// SollaNix.Formularios and its sub-namespaces, and shows it as an MDI child of pMdiParent.
        /// An unknown name or a failing constructor is reported to the user.
        /// </summary>
        public static void AbrirformularioReflexion(string pNombreFormulario, Form pMdiParent, Assembly pAssembly)
        {
            string nombre = (pNombreFormulario ?? "").Trim();
            try
            {
                Type tipo = ObtenerTipos(pAssembly ?? Assembly.GetExecutingAssembly())
                    .FirstOrDefault(t => typeof(Form).IsAssignableFrom(t)
                                         && !t.IsAbstract
                                         && t.Namespace != null
                                         && (t.Namespace == "SollaNix.Formularios" || t.Namespace.StartsWith("SollaNix.Formularios."))
                                         && (t.Name == nombre || t.FullName == nombre));

                if (tipo == null)
                {
                    VentanaMessageBox("No existe el formulario '" + nombre + "', por favor consulte con el administrador del sistema.", 3);
                    return;
                }

                Form formulario = (Form)Activator.CreateInstance(tipo);
                EjecutarFormHijo(pMdiParent, formulario, false);
            }
            catch (Exception ex)
            {
                Exception causa = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                VentanaMessageBox(causa.Message, 1);
            }
        }

        /// <summary>
        /// Paints the title bar and the borders of a FormBase form with Principal's primary and
        /// secondary colours (the default blue when Principal is not open).
        /// </summary>
        public static void AsignarTema(Form pFormulario)
        {
            if (pFormulario == null)
                return;

            Principal principal = Principal.FMain;
            Color colorPrimario = principal != null && principal.ColorPrimario != Color.Empty ? principal.ColorPrimario : C_ColorTema;
            Color colorSecundario = principal != null && principal.ColorSecundario != Color.Empty ? principal.ColorSecundario : C_ColorTema;

            foreach (Control control in pFormulario.Controls.Find("pnlTitulo", true))
                control.BackColor = colorPrimario;
            foreach (Control control in pFormulario.Controls.Find("fbtnClose", true))
                control.BackColor = colorPrimario;
            foreach (Control control in pFormulario.Controls.Find("pnlInferior", true))
                control.BackColor = colorSecundario;
            foreach (Control control in pFormulario.Controls.Find("pnlLateralDerecha", true))
                control.BackColor = colorSecundario;
        }

        private static void CentrarFormulario(Form pFormulario, MdiClient pAreaMdi)
        {
            if (pFormulario.IsDisposed)
                return;
            Size area = pAreaMdi.ClientSize;
            pFormulario.Location = new Point(Math.Max(0, (area.Width - pFormulario.Width) / 2),
                                             Math.Max(0, (area.Height - pFormulario.Height) / 2));
        }

        /// <summary>
        /// Principal's side menu lies over the MDI area, so children open to its right.
        /// </summary>
        private static int AnchoMenuLateral(Form pFormPadre)
        {
            Principal principal = pFormPadre as Principal;
            if (principal != null && principal.pnlMenu != null && principal.pnlMenu.Visible)
                return principal.pnlMenu.Width;
            return 0;
        }

        private static IEnumerable<Type> ObtenerTipos(Assembly pAssembly)
        {
            try
            {
                return pAssembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }

        #endregion

        #region Menu

        /// <summary>
        /// Adds under pNodoPadre one node for each option whose CodigoPadre is pCodigoPadre, and
        /// recursively their children. Node Text = Nombre, Name = CodigoHijo (the access code),
        /// Tag = Evento (the class name of the form to open; empty for a folder).
        /// </summary>
        public static void CrearNodosMenuArbol(string pCodigoPadre, TreeNode pNodoPadre, TreeView pTreeView, List<MenuOpcionesDto> pMenuOpcionesDtos)
        {
            if (pMenuOpcionesDtos == null || pNodoPadre == null)
                return;

            foreach (MenuOpcionesDto opcion in pMenuOpcionesDtos.Where(x => x != null && Igual(x.CodigoPadre, pCodigoPadre)))
            {
                TreeNode nodo = new TreeNode
                {
                    Text = opcion.Nombre?.Trim(),
                    Name = opcion.CodigoHijo?.Trim(),
                    Tag = string.IsNullOrWhiteSpace(opcion.Evento) ? null : opcion.Evento.Trim()
                };
                pNodoPadre.Nodes.Add(nodo);

                // An option that names itself as parent would loop forever.
                if (!Igual(opcion.CodigoHijo, pCodigoPadre))
                    CrearNodosMenuArbol(opcion.CodigoHijo, nodo, pTreeView, pMenuOpcionesDtos);
            }

            if (pTreeView != null && pNodoPadre.TreeView == pTreeView && pNodoPadre.Parent == null)
                pNodoPadre.ExpandAll();
        }

        private static bool Igual(string pCodigo1, string pCodigo2)
        {
            return string.Equals((pCodigo1 ?? "").Trim(), (pCodigo2 ?? "").Trim(), StringComparison.Ordinal);
        }

        #endregion

        #region Mensajes

        /// <summary>
        /// Shows a message box: pTipoMensaje 1 = error, 2 = success, 3 = warning, any other value
        /// = information. An empty text gets the default text of its kind (e.g. "" with 2 after a
        /// save).
        /// </summary>
        public static void VentanaMessageBox(string pMensaje, int pTipoMensaje)
        {
            string titulo;
            MessageBoxIcon icono;
            string textoPorDefecto;

            switch (pTipoMensaje)
            {
                case 1:
                    titulo = "Error";
                    icono = MessageBoxIcon.Error;
                    textoPorDefecto = "Ocurrió un error en el proceso, por favor revise.";
                    break;
                case 2:
                    titulo = "Proceso Exitoso";
                    icono = MessageBoxIcon.Information;
                    textoPorDefecto = "El proceso se realizó correctamente.";
                    break;
                case 3:
                    titulo = "Advertencia";
                    icono = MessageBoxIcon.Warning;
                    textoPorDefecto = "Revise los datos, por favor.";
                    break;
                default:
                    titulo = C_TituloMensaje;
                    icono = MessageBoxIcon.Information;
                    textoPorDefecto = "";
                    break;
            }

            string texto = string.IsNullOrWhiteSpace(pMensaje) ? textoPorDefecto : pMensaje;
            MessageBox.Show(texto, titulo, MessageBoxButtons.OK, icono);
        }

        #endregion

        #region Exportacion

        /// <summary>
        /// Writes pLista to an Excel file (XML Spreadsheet 2003, which Excel and LibreOffice open
        /// without Office components) in the user's Documents folder, named after the row type and
        /// the time, e.g. ListaFacturaReporte_20240115103005.xls. One column per public property
        /// of T, with its name as header; numbers, dates and booleans keep their type. Tells the
        /// user where the file is and returns its path; an error is shown and gives null.
        /// </summary>
        public static string ExportarExcel<T>(List<T> pLista)
        {
            try
            {
                if (pLista == null || pLista.Count == 0)
                {
                    VentanaMessageBox("No existen Datos para exportar, por favor revise.", 3);
                    return null;
                }

                string carpeta = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                if (string.IsNullOrEmpty(carpeta))
                    carpeta = Path.GetTempPath();
                Directory.CreateDirectory(carpeta);

                string nombreTipo = typeof(T).Name;
                if (nombreTipo.EndsWith("Dto") && nombreTipo.Length > 3)
                    nombreTipo = nombreTipo.Substring(0, nombreTipo.Length - 3);
                string ruta = Path.Combine(carpeta, nombreTipo + "_" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + ".xls");

                EscribirHojaExcel(ruta, nombreTipo, pLista);

                VentanaMessageBox("Se exportaron " + pLista.Count + " registros al archivo:\n" + ruta, 2);
                return ruta;
            }
            catch (Exception ex)
            {
                VentanaMessageBox(ex.Message, 1);
                return null;
            }
        }

        private static void EscribirHojaExcel<T>(string pRuta, string pNombreHoja, List<T> pLista)
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            PropertyInfo[] propiedades = typeof(T)
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .ToArray();

            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter xml = XmlWriter.Create(pRuta, settings))
            {
                xml.WriteStartDocument();
                xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                xml.WriteStartElement("", "Workbook", ss);
                xml.WriteAttributeString("xmlns", "ss", null, ss);

                // Styles: bold white header on the theme blue, and a date format.
                xml.WriteStartElement("", "Styles", ss);
                xml.WriteStartElement("", "Style", ss);
                xml.WriteAttributeString("ss", "ID", ss, "sCabecera");
                xml.WriteStartElement("", "Font", ss);
                xml.WriteAttributeString("ss", "Bold", ss, "1");
                xml.WriteAttributeString("ss", "Color", ss, "#FFFFFF");
                xml.WriteEndElement();
                xml.WriteStartElement("", "Interior", ss);
                xml.WriteAttributeString("ss", "Color", ss, "#2D3C64");
                xml.WriteAttributeString("ss", "Pattern", ss, "Solid");
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteStartElement("", "Style", ss);
                xml.WriteAttributeString("ss", "ID", ss, "sFecha");
                xml.WriteStartElement("", "NumberFormat", ss);
                xml.WriteAttributeString("ss", "Format", ss, "dd/mm/yyyy hh:mm:ss");
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();

                xml.WriteStartElement("", "Worksheet", ss);
                xml.WriteAttributeString("ss", "Name", ss, pNombreHoja.Length > 31 ? pNombreHoja.Substring(0, 31) : pNombreHoja);
                xml.WriteStartElement("", "Table", ss);

                xml.WriteStartElement("", "Row", ss);
                foreach (PropertyInfo propiedad in propiedades)
                    EscribirCelda(xml, ss, "String", propiedad.Name, "sCabecera");
                xml.WriteEndElement();

                foreach (T fila in pLista)
                {
                    xml.WriteStartElement("", "Row", ss);
                    foreach (PropertyInfo propiedad in propiedades)
                    {
                        object valor = fila == null ? null : propiedad.GetValue(fila, null);
                        EscribirValor(xml, ss, valor);
                    }
                    xml.WriteEndElement();
                }

                xml.WriteEndElement(); // Table
                xml.WriteEndElement(); // Worksheet
                xml.WriteEndElement(); // Workbook
                xml.WriteEndDocument();
            }
        }

        private static void EscribirValor(XmlWriter pXml, string pSs, object pValor)
        {
            switch (pValor)
            {
                case null:
                    pXml.WriteStartElement("", "Cell", pSs);
                    pXml.WriteEndElement();
                    break;
                case DateTime fecha:
                    EscribirCelda(pXml, pSs, "DateTime", fecha.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture), "sFecha");
                    break;
                case bool logico:
                    EscribirCelda(pXml, pSs, "Boolean", logico ? "1" : "0", null);
                    break;
                case byte _:
                case sbyte _:
                case short _:
                case ushort _:
                case int _:
                case uint _:
                case long _:
                case ulong _:
                case float _:
                case double _:
                case decimal _:
                    EscribirCelda(pXml, pSs, "Number", Convert.ToString(pValor, CultureInfo.InvariantCulture), null);
                    break;
                default:
                    EscribirCelda(pXml, pSs, "String", QuitarCaracteresInvalidos(Convert.ToString(pValor, CultureInfo.CurrentCulture)), null);
                    break;
            }
        }

        private static void EscribirCelda(XmlWriter pXml, string pSs, string pTipo, string pTexto, string pEstilo)
        {
            pXml.WriteStartElement("", "Cell", pSs);
            if (pEstilo != null)
                pXml.WriteAttributeString("ss", "StyleID", pSs, pEstilo);
            pXml.WriteStartElement("", "Data", pSs);
            pXml.WriteAttributeString("ss", "Type", pSs, pTipo);
            pXml.WriteString(pTexto ?? "");
            pXml.WriteEndElement();
            pXml.WriteEndElement();
        }

        /// <summary>
        /// XML 1.0 does not allow control characters other than tab, line feed and carriage return.
        /// </summary>
        private static string QuitarCaracteresInvalidos(string pTexto)
        {
            if (string.IsNullOrEmpty(pTexto))
                return pTexto;
            return new string(pTexto.Where(c => c == '\t' || c == '\n' || c == '\r' || (c >= ' ' && c != '\uFFFE' && c != '\uFFFF')).ToArray());
        }

        #endregion

        #region Grillas

        /// <summary>
        /// Under Mono a grid raises CellValidated while the cell is still being edited, before the
        /// typed value reaches the cell (and before a new row is committed). Returns true in that
        /// case, and runs pEvento again on that cell once the edit has ended.
        /// </summary>
        public static bool RepetirAlTerminarEdicion(DataGridView pGrid, DataGridViewCellEventArgs e, Action pEvento)
        {
            if (!pGrid.IsCurrentCellInEditMode || pGrid.CurrentCell.RowIndex != e.RowIndex || pGrid.CurrentCell.ColumnIndex != e.ColumnIndex)
                return false;
            pGrid.BeginInvoke(new Action(() =>
            {
                pGrid.CurrentCell = pGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                pEvento();
            }));
            return true;
        }

        /// <summary>
        /// Under Mono the grid's new row gets its first typed value only after CellEndEdit. Returns
        /// true while the edited row is still the new row, and runs pEvento again on that cell once
        /// the row holds the value.
        /// </summary>
        public static bool RepetirEnFilaNueva(DataGridView pGrid, DataGridViewCellEventArgs e, Action pEvento)
        {
            if (!pGrid.Rows[e.RowIndex].IsNewRow)
                return false;
            pGrid.BeginInvoke(new Action(() =>
            {
                if (pGrid.Rows[e.RowIndex].IsNewRow) return;
                pGrid.CurrentCell = pGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                pEvento();
            }));
            return true;
        }

        /// <summary>
        /// Under Mono the grid's new row keeps no values set from code: when the current row is the
        /// new row, a real row is added in its place and made current.
        /// </summary>
        public static void FilaRealEnLugarDeNueva(DataGridView pGrid)
        {
            if (pGrid.CurrentRow.IsNewRow)
                pGrid.CurrentCell = pGrid.Rows[pGrid.Rows.Add()].Cells[pGrid.CurrentCell.ColumnIndex];
        }

        #endregion

        #region Validaciones de Teclado

        /// <summary>
        /// KeyPress filter for amounts: digits, editing keys and a decimal separator. Both '.' and
        /// ',' are accepted and turned into the separator of the current culture, so the text
        /// converts with Convert.ToDecimal.
        /// </summary>
        public static void NumeroDecimal(KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
                return;

            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// KeyPress filter for codes: letters, digits and editing keys only.
        /// </summary>
        public static void SoloLetrasNumeros(KeyPressEventArgs e)
        {
            if (char.IsLetterOrDigit(e.KeyChar) || char.IsControl(e.KeyChar))
                return;

            e.Handled = true;
        }

        /// <summary>
        /// KeyPress filter for descriptions: letters, digits, spaces, punctuation marks and
        /// editing keys.
        /// </summary>
        public static void SoloLetrasNumerosPuntuacion(KeyPressEventArgs e)
        {
            if (char.IsLetterOrDigit(e.KeyChar) || char.IsControl(e.KeyChar) || e.KeyChar == ' ' || char.IsPunctuation(e.KeyChar))
                return;

            e.Handled = true;
        }

        /// <summary>
        /// True when pTexto (trimmed) is exactly pLargo digits and does not start with 0, e.g.
        /// "4512" with 4; "0451", "451" and "45a2" give false.
        /// </summary>
        public static bool SoloNumerosSinCeroAlInicio(string pTexto, int pLargo)
        {
            string texto = (pTexto ?? "").Trim();
            return texto.Length == pLargo
                   && texto.Length > 0
                   && texto.All(c => c >= '0' && c <= '9')
                   && texto[0] != '0';
        }

        #endregion
    }
}
