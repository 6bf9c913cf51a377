/*
 * Presents and edits the sales-document settings of one company and branch, stored as a list of
 * field/value pairs (ConfiguracionGlobal). Every collected input control whose
 * PropiedadFiltroReporte property is non-null counts as one setting. Loading walks those controls
 * and writes each incoming value into the one whose property matches the field name. Saving and
 * exporting walk the same controls, read their values back into entries and serialize them as
 * JSON. Values can come from the server, from a JSON string given to the constructor, from an
 * imported .cfg file, or from another company and branch picked in the copy popup. _listaHijos
 * holds the collected controls and must be filled before any save or export can produce entries.
 */
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.Servicios;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using System.Linq;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    /// <summary>
    /// Administrador de parametrización de los comprobantes de ventas por empresa y sucursal
    /// </summary>
    public partial class PopupComprobanteConfiguracion : Popup
    {
        #region Variables

        /// <summary>
        /// Controls collected from busy_configuracion_emision.Content, with ctrlEditor appended
        /// when AsignarValorControl fills it. While it is empty, Exportar and GrabarConfiguracion
        /// emit no entries. Every load path fills it, either through AsignarValorControl or
        /// directly when the incoming list is empty.
        /// </summary>
        List<object> _listaHijos = new List<object>();
        /// <summary>
        /// Set at the end of the first Loaded run, so the FormComplete subscription and the other
        /// wiring done there happen only once if Loaded fires again.
        /// </summary>
        bool _cargo = false;
        /// <summary>
        /// True for 2000 ms after the help window is opened, so repeated clicks in that time open
        /// nothing.
        /// </summary>
        bool _abriendoAyuda = false;
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// JSON snapshot of the controls, taken right after a server load, sent as "antes" on save.
        /// It stays empty when the data came from the constructor JSON or from an import.
        /// </summary>
        string _antes = "";
        /// <summary>
        /// JSON snapshot taken by Exportar(false) at the start of GrabarConfiguracion, after
        /// validation passes, and sent as "despues".
        /// </summary>
        string _despues = "";
        /// <summary>
        /// When this is not empty, FormComplete applies it to the controls instead of querying the
        /// server.
        /// </summary>
        string _jsonPredefinido = "";
        /// <summary>
        /// True while a history popup opened from lblhistorico is showing. It is reset by that
        /// popup's Closed event, so only one history popup can be open at a time.
        /// </summary>
        private bool abrio = false;
        /// <summary>
        /// Holds the id parsed from the DiversosVentasSerieSolicitudCompra setting when its value
        /// is not "0".
        /// </summary>
        private int _idSerieSeleccionar;

        #endregion

        /// <summary>
        /// idEmpresa and idSucursal scope every load and save. ocultarAceptar hides both the accept
        /// button and the history link, which removes the button path to GrabarConfiguracion.
        /// jsonPredefinido supplies the initial values in place of the server query.
        /// </summary>
        public PopupComprobanteConfiguracion(int idEmpresa, int idSucursal, string nombreEmpresa = "", bool ocultarAceptar = false, string jsonPredefinido = "")
            : base()
        {
            this.InitializeComponent();
            
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            // Loading the data is deferred: the Loaded handler only subscribes to FormComplete,
            // and that event decides where the values come from.
            this.Loaded += PopupComprobanteConfiguracion_Loaded;
            this._jsonPredefinido = jsonPredefinido;
            if (ocultarAceptar)
            {
                btnAceptar.Visibility = Visibility.Collapsed;
                lblhistorico.Visibility = Visibility.Collapsed;
            }

            lblhistorico.Hipervinculo_onClick += lblhistorico_Hipervinculo_onClick;
            // Configuracion de Grid
            gridMargenCosto.TipoEntidadCaptura = typeof(CategoriaPorcentajeCosto);
            gridMargenCosto.TipoEntidadCapturaLista = typeof(ListaCategoriaPorcentajeCosto);
            // The grid starts with an empty ListaCategoriaPorcentajeCosto, so the casts in
            // Exportar and GrabarConfiguracion find a list even before any data is loaded.
            gridMargenCosto.FuenteDatos = new ListaCategoriaPorcentajeCosto();

            // Eventos
            btnCancelar.Boton_Click += (s, a) => { Close(); };
            btnExportar.Boton_Click += btnExportar_Boton_Click;
            btnImportar.Boton_Click += btnImportar_Boton_Click;
            PopupBase.ClicImagenAyuda += PopupBase_ClicImagenAyuda;
            btnAceptar.Boton_Click += (s, a) => { GrabarConfiguracion(); };
            chkNoTotales.Click += chkNoTotales_Click;
            chkSolicitaFormaPago.Click += chkSolicitaFormaPago_Click;
            // chkCostoGlobal and chkCostoRenglon exclude each other. A click on either one
            // unchecks the other, whatever state the clicked box ends in.
            chkCostoGlobal.Click += (s, a) => { chkCostoRenglon.IsChecked = false; };
            chkCostoRenglon.Click += (s, a) => { chkCostoGlobal.IsChecked = false; };
            // txtFiltrosCompNoAplica is editable only while grouping of discounts is checked.
            // AsignarValorControl applies the same rule when a value is loaded.
            chkAgruparDescuentos.Click += (s, a) => { txtFiltrosCompNoAplica.IsEnabled = (bool)chkAgruparDescuentos.IsChecked; };
            // These two exclude each other only when checked: checking one unchecks the other,
            // while unchecking leaves the other as it is.
            chkFolioAlto.Click += (s, a) => { if ((bool)chkFolioAlto.IsChecked) chkFolioEmitido.IsChecked = false; };
            chkFolioEmitido.Click += (s, a) => { if ((bool)chkFolioEmitido.IsChecked) chkFolioAlto.IsChecked = false; };
			btnCopiar.Boton_Click += btnCopiar_Boton_Click;

            this.gridMargenCosto.FinEdicionCelda += gridMargenCosto_FinEdicionCelda;
            // Keeps the two cost checks opposite. For example, a click that checks
            // chkSolicitarCosto sets chkBuscarCosto to false, and a click that unchecks it sets
            // chkBuscarCosto to true.
            chkSolicitarCosto.Click += (s, a) => { ((CajaCheck)chkBuscarCosto).IsChecked = !((CajaCheck)chkSolicitarCosto).IsChecked; };
            chkBuscarCosto.Click += (s, a) => { ((CajaCheck)chkSolicitarCosto).IsChecked = !((CajaCheck)chkBuscarCosto).IsChecked; };
            chkImprimirTotalPeso.Click += (s, a) => { CambioImprimirPesoTotal(); };

            // One search helper serves the key events of txtNumeroCliente and filters the search
            // by the Cliente type.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtNumeroCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtNumeroCliente); };
            // txtAplican is enabled only while chkPdf is checked and chkMatrizDePuntos is enabled.
            // Both handlers compute the same expression, so the order of the clicks does not
            // matter.
            chkPdf.Click += (s, a) => { txtAplican.IsEnabled = (bool)chkPdf.IsChecked && (bool)chkMatrizDePuntos.IsEnabled; };
            chkMatrizDePuntos.Click += (s, a) => { txtAplican.IsEnabled = (bool)chkPdf.IsChecked && (bool)chkMatrizDePuntos.IsEnabled; };
        }

        /// <summary>
        /// Checking the box disables both totals text boxes; unchecking it enables them again.
        /// </summary>
        private void chkNoTotales_Click(object sender, EventArgs e)
        {
            txtTotales1.IsEnabled = txtTotales2.IsEnabled = !(bool)((CajaCheck)sender).IsChecked;
        }

        /// <summary>
        /// Opens the settings history for this popup's company and branch. Clicks are ignored while
        /// a history popup is already open.
        /// </summary>
        void lblhistorico_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if(abrio)
            {
                return;
            }
            abrio = true;
            PopupHistoricoconfig pc = new PopupHistoricoconfig(_idEmpresa, _idSucursal);
            pc.Closed += (s, a) => { this.abrio = false; };
            pc.Show();
        }

        /// <summary>
        /// Al seleccionar si solicita formas de pago, activa o desactiva el check de aplica tickets.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSolicitaFormaPago_Click(object sender, EventArgs e)
        {
            // Only the enabled state of chkAplicaTickets follows the checkbox; its checked value
            // is left unchanged.
            chkAplicaTickets.IsEnabled = (bool)chkSolicitaFormaPago.IsChecked;
        }

        /// <summary>
        /// Imports a file written by Exportar and applies its entries to the controls through the
        /// same path used for server data.
        /// </summary>
        void btnImportar_Boton_Click(object sender, EventArgs e)
        {
            try
            {
                string doc = "";
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Text Files (.cfg)|*.cfg";
                dialog.FilterIndex = 1;
                dialog.Multiselect = true;
                // Convert.ToBoolean turns a cancelled dialog (false or null) into false. In that
                // case doc stays empty and nothing is applied.
                if (System.Convert.ToBoolean(dialog.ShowDialog()) && dialog != null)
                {
                    System.IO.Stream fileStream = dialog.File.OpenRead();
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(fileStream))
                    { doc = reader.ReadLine(); }
                    fileStream.Close();
                }
                if (!string.IsNullOrEmpty(doc))
                {
                    // The full list is passed with every entry so that AsignarValorControl can
                    // look up the series entry while it handles the document-type entry, whichever
                    // comes first in the file.
                    ListaConfiguracionGlobal lista = (ListaConfiguracionGlobal)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), doc);
                    if (lista.Count > 0)
                    {
                        foreach (ConfiguracionGlobal cambio in lista)
                        {
                            AsignarValorControl(cambio.Campo, cambio.Valor, lista);
                        }
                    }
                    else
                    {
                        // An empty import still collects the controls, so a later save or export
                        // has controls to walk.
                        _listaHijos = VelleLio.Silverlight.Controls.Servicios.Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
                    }
                    busy_configuracion_emision.IsBusy = false;
                    btnAceptar.Foco(250);
                }
            }
            catch (Exception)
            {
                // Any failure while reading, parsing or assigning ends in this single alert.
                // Controls assigned before the failure keep their new values.
                CajaAlerta.Mostrar("Ocurrio un error al importar la configuración.", VelleLio.Silverlight.Controls.enumTipoAlerta.Error);
            }
        }

        void btnExportar_Boton_Click(object sender, EventArgs e)
        {
            Exportar(true);
        }

        /// <summary>
        /// Reads every collected control that has a non-null PropiedadFiltroReporte into an entry.
        /// Checks become lowercase "true" or "false", combos their SelectedId, and the HTML editor
        /// its text passed through ReemplazarCaracteres. Any ctrlGrid becomes gridMargenCosto's
        /// list as JSON, or "" when that list is empty. Dates use dd-MM-yyyy, and other control
        /// types produce "". Returns the JSON, and when guardarArchivo is true it also asks where
        /// to write it.
        /// </summary>
        string Exportar(bool guardarArchivo = true)
        {
            ListaConfiguracionGlobal lista = new ListaConfiguracionGlobal();

            foreach (UIElement hijoContenedor in _listaHijos)
            {
                if (hijoContenedor.GetType().GetProperty("PropiedadFiltroReporte") != null && hijoContenedor.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijoContenedor, null) != null)
                {
                    string valor = string.Empty;

                    if (hijoContenedor.GetType().Equals(typeof(CajaCheck)))
                    {
                        valor = ((CajaCheck)hijoContenedor).IsChecked.ToString().ToLower();
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(CajaTexto)))
                    {
                        valor = ((CajaTexto)hijoContenedor).Text;
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(ComboText)))
                    {
                        valor = ((ComboText)hijoContenedor).SelectedId.ToString();
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(ctrlEditorHTML)))
                    {
                        valor = ((ctrlEditorHTML)hijoContenedor).HTML;

                        if (!string.IsNullOrEmpty(valor))
                        {
                            valor = VelleLio.Silverlight.Base.Tools.ReemplazarCaracteres(valor);
                        }
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(ctrlGrid)))
                    {
                        valor = "";
                        if (((ListaCategoriaPorcentajeCosto)gridMargenCosto.ObtenerListaDatos()).Count > 0)
                        {
                            valor = JsonManager.ConvertObjectToJSON(gridMargenCosto.ObtenerListaDatos());
                        }
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(ctrlFecha)))
                    {
                        if (((ctrlFecha)hijoContenedor).Fecha != null)
                        {
                            valor = ((ctrlFecha)hijoContenedor).Fecha.Value.ToString("dd-MM-yyyy");
                        }
                    }

                    // Entries always carry this popup's company and branch ids, including values
                    // that were copied from another company and branch.
                    lista.Add(new ConfiguracionGlobal()
                    {
                        Campo = hijoContenedor.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijoContenedor, null).ToString(),
                        Valor = valor,
                        Empresa = new EmpresaDTO() { Id = _idEmpresa },
                        Sucursal = new SucursalDTO() { Id = _idSucursal },
                    });
                }
            }
            string doc = JsonManager.ConvertObjectToJSON(lista);
            #region Guardar Archivo
            // Cancelling the save dialog writes nothing, but the JSON is still returned.
            if (guardarArchivo)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Text Files | *.cfg";
                sfd.DefaultExt = "cfg";

                if (System.Convert.ToBoolean(sfd.ShowDialog()))
                {
                    System.IO.Stream stream = sfd.OpenFile();
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(stream);

                    writer.WriteLine(doc);
                    writer.Flush();
                    writer.Close();
                }
            }
            #endregion
            return doc;
        }

        /// <summary>
        /// Wires the data load, series reloading, tab order, dependent controls and the centavos
        /// setup. The _cargo flag limits this to the first Loaded event.
        /// </summary>
        void PopupComprobanteConfiguracion_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                // Runs once the request manager reports that the form is complete. With no
                // predefined JSON it queries the server; otherwise it applies the JSON directly,
                // with the same handling as an import.
                PopupBase.RequestManager.FormComplete += (s, a) =>
                {
                    if (string.IsNullOrEmpty(_jsonPredefinido))
                    {
                        ObtenerConfiguracionPorEmpresaSucursal();
                    }
                    else
                    {
                        ListaConfiguracionGlobal lista = (ListaConfiguracionGlobal)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), _jsonPredefinido);
                        if (lista.Count > 0)
                        {
                            foreach (ConfiguracionGlobal cambio in lista)
                            {
                                AsignarValorControl(cambio.Campo, cambio.Valor, lista);
                            }
                        }
                        else
                        {
                            _listaHijos = VelleLio.Silverlight.Controls.Servicios.Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
                        }
                        busy_configuracion_emision.IsBusy = false;
                        btnAceptar.Foco(250);
                    }

                };

                // Reloads the series only when cboSerie has no records and a document type is
                // chosen; every other case replaces cboSerie's items with an empty list. For
                // example, the first pick of type 3 reloads the series filtered by company, branch
                // and type 3. A later pick while cboSerie still holds records clears it instead.
                cboComprobante.ElementoSeleccionado += (s, a) =>
                {
                    if (cboSerie.NumeroRegistros == 0 && cboComprobante.SelectedId > 0)
                    {
                        cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", _idEmpresa, _idSucursal, cboComprobante.SelectedId));
                    }
                    else
                    {
                        cboSerie.ItemsSource = new ListaConsultaGenerica();
                    }
                };

                // A second search helper, this one for txtArticuloEgreso, filters by the
                // ArticuloServicio type.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                txtArticuloEgreso.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtArticuloEgreso); };

                // Tabs Impresión
                txtEtiquetaResguardo.ControlAnterior = cajaCheck77;
                cajaCheck77.ControlSiguiente = txtEtiquetaResguardo;
                txtTcAplicaMensaje.ControlSiguiente = txtMensajeVenta;
                txtMensajeVenta.ControlAnterior = txtTcAplicaMensaje;
                // Tabs Generales
                cboComprobante.ControlSiguiente = cboSerie;
                cboSerie.ControlAnterior = cboComprobante;
                cboSerie.ControlSiguiente = txtArticuloEgreso;
                txtArticuloEgreso.ControlAnterior = cboSerie;
                txtArticuloEgreso.ControlSiguiente = cboFormaDePago;
                cboFormaDePago.ControlAnterior = txtArticuloEgreso;
                // Tabs Otros
                txtEtiquetaResguardo.ControlSiguiente = txtHojaResguardo;
                txtHojaResguardo.ControlAnterior = txtEtiquetaResguardo;
                // Eventos
                chkSolicitaAutSaldoVencido.Click += chkSolicitaAutSaldoVencido_Click;
                tabControl.SelectionChanged += tabControl_SelectionChanged;
                chkFiltrarListas.Click += (s, a) => { chkFiltrarSegunCliente.IsEnabled = (bool)chkFiltrarListas.IsChecked; };
                cajaCheck76.Click += cajaCheck76_Click;
                chkCero.Click += chkCero_Click;
                chkRojo.Click += chkRojo_Click;
                // Unchecking resets the policy type to 0 and disables the combo. Checking keeps
                // the current selection. GrabarConfiguracion refuses to save while the box is
                // checked and the type is 0.
                chkSolicitarPoliza.Click += (s, a) => { cboTipoPoliza.IsEnabled = (bool)chkSolicitarPoliza.IsChecked; cboTipoPoliza.SelectedId = chkSolicitarPoliza.IsChecked ? cboTipoPoliza.SelectedId : 0; };
                CargarCentavos();

                // Starts disabled; CambioImprimirPesoTotal enables it when total-weight printing
                // is checked.
                cboUnidadMedidaTotalPeso.IsEnabled = false;

                _cargo = true;
            }
        }

        /// <summary>
        /// Opens the help document in a new browser window sized to the screen's available width
        /// and height, both read through JavaScript eval. The timer then clears the lock after 2000
        /// ms.
        /// </summary>
        void PopupBase_ClicImagenAyuda(object sender, EventArgs e)
        {
            if (!_abriendoAyuda)
            {
                _abriendoAyuda = true;
                decimal esti = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                decimal best = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                HtmlPage.Window.Eval("window.open(\"http://docs.example/ARCHIVOS/SADMIN2019/GuiasMenus/Ventas-Configuraciones.pdf\",\"ConfiguracionVentas\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + (best) + ",width=" + (esti) + ",toolbar=0,status=no,fullscreen=0,location=0\")");

                int tiempo = 2000;
                VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(tiempo, (ss, aa) => { _abriendoAyuda = false; });

            }
        }

        /// <summary>
        /// The sender is an object array whose element 1 is an int. When that value is 1, the
        /// selected row's Categoria is rebuilt from the id and text of the combo in column 0.
        /// </summary>
        void gridMargenCosto_FinEdicionCelda(object sender, EventArgs e)
        {
            var progreso = ((object[])sender)[1];

            if ((int)progreso == 1)
            {
                ((CategoriaPorcentajeCosto)gridMargenCosto.ItemSeleccionado).Categoria = new CategoriaArticulo()
                {
                    Id = ((ComboText)gridMargenCosto.ObtenerControlColumna(0)).SelectedId,
                    Nombre = ((ComboText)gridMargenCosto.ObtenerControlColumna(0)).Text
                };
            }
        }

        /// <summary>
        /// Loads the settings of another company and branch into the controls. The copy popup
        /// reports them as an object array holding the company id and the branch id. Saving still
        /// writes to this popup's ids. The reload also replaces _antes with a snapshot of the
        /// copied values.
        /// </summary>
        void btnCopiar_Boton_Click(object sender, EventArgs e)
        {
            PopupComprobanteCopiarConfiguracion ventanaImprimir = new PopupComprobanteCopiarConfiguracion();
            ventanaImprimir.CerroPantalla += (s, a) =>
            {
                int idEmpresa = (int)((object[])s)[0];
                int idSucursal = (int)((object[])s)[1];

                ObtenerConfiguracionPorEmpresaSucursal(idEmpresa, idSucursal);
            };
            ventanaImprimir.Show();
        }

        /// <summary>
        /// chkRojo and chkCero exclude each other only on checking: checking one unchecks the
        /// other.
        /// </summary>
        private void chkRojo_Click(object sender, EventArgs e)
        {
            if ((bool)chkRojo.IsChecked)
            {
                chkCero.IsChecked = false;
            }
        }

        private void chkCero_Click(object sender, EventArgs e)
        {
            if ((bool)chkCero.IsChecked)
            {
                chkRojo.IsChecked = false;
            }    
        }

        /// <summary>
        /// The receivables-account combo is usable only while authorization for overdue balance is
        /// checked.
        /// </summary>
        void chkSolicitaAutSaldoVencido_Click(object sender, EventArgs e)
        {
            cboCuentasCxc.IsEnabled = (bool)chkSolicitaAutSaldoVencido.IsChecked;
        }

        void cajaCheck76_Click(object sender, EventArgs e)
        {
            cboConceptoPagoParcial.IsEnabled = cajaCheck76.IsChecked;
        }

        /// <summary>
        /// Moves focus to the first control of the newly selected tab, indexes 0 to 3. Any other
        /// index changes nothing.
        /// </summary>
        void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (tabControl.SelectedIndex)
            {
                case 0: // Tabs Impresión
                    chkImprimirTipoIva.Foco(1);
                    break;
                case 1: // Tabs Comportamiento
                    chkHabilitarCargaRapida.Foco(1);
                    break;
                case 2: // Tabs Autorizacion
                    chkSolicitaAutCancelar.Foco(1);
                    break;
                case 3: // Tabs Configuración
                    chkFolioAlto.Foco(1);
                    break;
            }
        }

        private void CargarCentavos()
        {
        }

        /// <summary>
        /// Creates a ListaConsultaGenerica when the combo has no source, then appends an item whose
        /// Clave and ClaveNombre are both nombre. An existing source must be a
        /// ListaConsultaGenerica for the cast to succeed.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, ClaveNombre = nombre });
        }

        private void CambioAplicaRedondeoTotal()
        {
        }

        /// <summary>
        /// Enables the unit-of-measure combo only while the check is on. Unchecking also clears its
        /// id and text, so the check done before saving only applies while printing is on.
        /// </summary>
        private void CambioImprimirPesoTotal()
        {
            cboUnidadMedidaTotalPeso.IsEnabled = chkImprimirTotalPeso.IsChecked;
            if (!(bool)chkImprimirTotalPeso.IsChecked)
            {
                cboUnidadMedidaTotalPeso.SelectedId = 0;
                cboUnidadMedidaTotalPeso.Text = "";
            }
        }

        /// <summary>
        /// Checks two required combos, snapshots the controls, rebuilds the entry list and posts
        /// it, then closes when the response arrives. The rebuild follows Exportar's rules except
        /// for cboSerie, which is stored as its Text here but as its SelectedId in Exportar.
        /// Because of this, "despues" and "diversos" can differ for that control.
        /// </summary>
        private void GrabarConfiguracion()
        {
            if ((bool)chkSolicitarPoliza.IsChecked && cboTipoPoliza.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el Tipo de Póliza para las Notas de Crédito."
                    , VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar
                    , (s, a) => { cboTipoPoliza.Foco(1); });
				return;
            }

            if ((bool)chkImprimirTotalPeso.IsChecked && cboUnidadMedidaTotalPeso.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar la Unidad de Medida a Convertir en el Comprobante."
                    , VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones._Aceptar
                    , (s, a) => { cboUnidadMedidaTotalPeso.Foco(1); });
				return;
            }

            // This snapshot is taken after validation, so a rejected save leaves _despues
            // unchanged.
            _despues = Exportar(false);

            // The busy indicator stays on until the response closes the popup.
            busy_configuracion_emision.IsBusy = true;
            ListaConfiguracionGlobal lista = new ListaConfiguracionGlobal();

            foreach (UIElement hijoContenedor in _listaHijos)
            {
                if (hijoContenedor.GetType().GetProperty("PropiedadFiltroReporte") != null && hijoContenedor.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijoContenedor, null) != null)
                {
                    string valor = string.Empty;

                    if (hijoContenedor.GetType().Equals(typeof(CajaCheck)))
                    {
                        valor = ((CajaCheck)hijoContenedor).IsChecked.ToString().ToLower();
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(CajaTexto)))
                    {
                        valor = ((CajaTexto)hijoContenedor).Text;
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(ComboText)))
                    {
                        if(((ComboText)hijoContenedor).Name == "cboSerie")
                        {
                            valor = ((ComboText)hijoContenedor).Text;
                        }
                        else
                        {
                            valor = ((ComboText)hijoContenedor).SelectedId.ToString();
                        }
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(ctrlEditorHTML)))
                    {
                        valor = ((ctrlEditorHTML)hijoContenedor).HTML;

                        if (!string.IsNullOrEmpty(valor))
                        {
                            valor = VelleLio.Silverlight.Base.Tools.ReemplazarCaracteres(valor);
                        }
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(ctrlGrid)))
                    {
                        valor = "";
                        if (((ListaCategoriaPorcentajeCosto)gridMargenCosto.ObtenerListaDatos()).Count > 0)
                        {
                            valor = JsonManager.ConvertObjectToJSON(gridMargenCosto.ObtenerListaDatos());
                        }
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(ctrlFecha)))
                    {
                        if (((ctrlFecha)hijoContenedor).Fecha != null)
                        {
                            valor = ((ctrlFecha)hijoContenedor).Fecha.Value.ToString("dd-MM-yyyy");
                        }
                    }

                    lista.Add(new ConfiguracionGlobal() 
                    {
                        Campo = hijoContenedor.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijoContenedor, null).ToString(),
                        Valor = valor,
                        Empresa = new EmpresaDTO() { Id = _idEmpresa },
                        Sucursal = new SucursalDTO() { Id = _idSucursal },
                    });
                }
            }

            string doc = JsonManager.ConvertObjectToJSON(lista);

            #region Guardar Configuracion
            // Posts the entries together with the company and branch ids, the flag
            // bGuardarEmpresaSucursal, and the before and after snapshots.
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Configuracion/GuardarDiversosSL";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("diversos", doc);
            ajax.Params.Add("bGuardarEmpresaSucursal", true);
            ajax.Params.Add("idEmp", _idEmpresa);
            ajax.Params.Add("idSuc", _idSucursal);

            ajax.Params.Add("antes", _antes);
            ajax.Params.Add("despues", _despues);

            // The popup closes on any response; the result is not inspected.
            ajax.AjaxResponse += (s, a) => { Close(); };
            ajax.Request();
            #endregion
        }

        /// <summary>
        /// Writes one setting into every collected control whose PropiedadFiltroReporte text equals
        /// the field name. A value of "undefined" is ignored. The list is collected on first use,
        /// and ctrlEditor is appended to it explicitly. lista is the whole incoming list, so
        /// sibling entries can be looked up.
        /// </summary>
        private void AsignarValorControl(string PropiedadFiltroReporte, string valor, ListaConfiguracionGlobal lista)
        {

            if (_listaHijos.Count.Equals(0))
            {
                _listaHijos = VelleLio.Silverlight.Controls.Servicios.Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
				_listaHijos.Add(this.ctrlEditor);
            }

            foreach (UIElement hijoContenedor in _listaHijos)
            {
                if (hijoContenedor.GetType().GetProperty("PropiedadFiltroReporte") != null && hijoContenedor.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijoContenedor, null) != null && hijoContenedor.GetType().GetProperty("PropiedadFiltroReporte").GetValue(hijoContenedor, null).ToString().Equals(PropiedadFiltroReporte) && !valor.Equals("undefined"))
                {
                    if (hijoContenedor.GetType().Equals(typeof(CajaCheck)))
                    {
                        // Before the check itself is set, the controls that depend on certain
                        // check fields get their enabled state from the same value. A few of these
                        // steps skip empty values.
                        if (PropiedadFiltroReporte.Equals("DiversosVentasImprimirMatrizPuntosPDF") && !string.IsNullOrEmpty(valor))
                        {
                            txtAplican.IsEnabled = bool.Parse(valor);
                        }

                        if (PropiedadFiltroReporte.Equals("DiversosVentasSolicitarFormasPago") && !string.IsNullOrEmpty(valor))
                        {
                            chkAplicaTickets.IsEnabled = bool.Parse(valor);
                        }

                        if (PropiedadFiltroReporte.Equals("DiversosVentasNoTextosTotales") && !string.IsNullOrEmpty(valor))
                        {
                            txtTotales1.IsEnabled = txtTotales2.IsEnabled = !bool.Parse(valor);
                        }

                        if (PropiedadFiltroReporte.Equals("DiversosVentasAutCompVencidos") && !string.IsNullOrEmpty(valor))
                        {
                            cboCuentasCxc.IsEnabled = bool.Parse(valor);
                        }

                        if (PropiedadFiltroReporte.Equals("DiversosVentasHabilitarPagosParciales") && !string.IsNullOrEmpty(valor))
                        {
                            cboConceptoPagoParcial.IsEnabled = bool.Parse(valor);
                        }

                        // For this field and for DiversosVentasNotasCreditoPedirNumeroPoliza, the
                        // value is parsed without an empty check. Anything other than a boolean
                        // text therefore throws out of this method.
                        if (PropiedadFiltroReporte.Equals("DiversosVentasFiltrarVendedorTrabajador"))
                        {
                            chkFiltrarSegunCliente.IsEnabled = bool.Parse(valor);
                        }
                        else if (PropiedadFiltroReporte.Equals("DiversosVentasAgruparDescuentos"))
                        {
                            if (!string.IsNullOrEmpty(valor))
                            {
                                txtFiltrosCompNoAplica.IsEnabled = bool.Parse(valor);
                            }
                        }
                        else if (PropiedadFiltroReporte.Equals("DiversosVentasNotasCreditoPedirNumeroPoliza"))
                        {
                            cboTipoPoliza.IsEnabled =bool.Parse(valor);
                        }

                        // Asignación General
                        try {
                            ((CajaCheck)hijoContenedor).IsChecked = bool.Parse(valor);
                        }
                        catch
                        {
                        }

                        // Eventos especiales
                        if (PropiedadFiltroReporte.Equals("DiversosVentasAplicarRedondeoTotal"))
                        {
                            CambioAplicaRedondeoTotal();
                        }
                        if (PropiedadFiltroReporte.Equals("DiversosVentasImprimirTotalPeso"))
                        {
                            CambioImprimirPesoTotal();
                        }

                    }
                    else if (hijoContenedor.GetType().Equals(typeof(CajaTexto)))
                    {
                        // The two hour fields need "h:m:s" text. For example, "08:30:00" gives
                        // h=8, m=30 and s=0, so Hora becomes today at 08:30:00 and Text keeps
                        // "08:30:00". An empty value leaves the box untouched.
                        if (((CajaTexto)hijoContenedor).Name == "txtHoraSemanal" || ((CajaTexto)hijoContenedor).Name == "txtHoraFinSemana")
                        {
                            if (!string.IsNullOrEmpty(valor))
                            {
                                int h = int.Parse(valor.Split(':')[0]);
                                int m = int.Parse(valor.Split(':')[1]);
                                int s = int.Parse(valor.Split(':')[2]);
                                ((CajaTexto)hijoContenedor).Hora = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, h, m, s);
                                ((CajaTexto)hijoContenedor).Text = valor;
                            }
                        }
                        else
                        {
                            ((CajaTexto)hijoContenedor).Text = valor;
                        }
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(ComboText)))
                    {
                        // Only records the id; the combo itself is then set by the general branch
                        // below.
                        if (PropiedadFiltroReporte.Equals("DiversosVentasSerieSolicitudCompra") && valor != "0")
                        {
                            _idSerieSeleccionar = int.Parse(valor);
                        }

                        // Selects the document type, and if cboSerie is empty it reloads the
                        // series for that type. Once the reload is done, it selects the series
                        // whose Clave equals the DiversosVentasSerieEgresoAnticipo entry found in
                        // the full list. "0" selects nothing.
                        if (PropiedadFiltroReporte.Equals("DiversosVentasTipoCompEgresoAnticipo"))
                        {
                            if (valor != "0")
                            {
                                ((ComboText)hijoContenedor).SelectedId = int.Parse(valor);
                                if (cboSerie.NumeroRegistros == 0)
                                {
                                    cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", _idEmpresa, _idSucursal, int.Parse(valor)),
                                        (ss, aa) => 
                                        {
                                            var item = lista.Where(P => P.Campo == "DiversosVentasSerieEgresoAnticipo").FirstOrDefault();
                                            if (item != null)
                                            {
                                                cboSerie.SelectByProperty("Clave", item.Valor, true);
                                            }
                                        });
                                }
                            }
                        }
                        else if (!PropiedadFiltroReporte.Equals("DiversosVentasSerieEgresoAnticipo"))
                        {
                            if (valor != "0")
                            {
                                ((ComboText)hijoContenedor).SelectedId = int.Parse(valor);
                            }
                        }
                        else if (!string.IsNullOrEmpty(valor))
                        {
                            if (cboSerie.NumeroRegistros == 0)
                            {
                                cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante.Id = {2}", _idEmpresa, _idSucursal, cboComprobante.SelectedId), (ss, aa) =>
                                {
                                    cboSerie.SelectByProperty("Clave", valor, true);
                                });
                            }
                            else
                            {
                                ((ComboText)hijoContenedor).SelectByProperty("Clave", valor, true);
                            }
                        }
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(ctrlEditorHTML)))
                    {
                        ((ctrlEditorHTML)hijoContenedor).HTML = valor;
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(ctrlGrid)))
                    {
                        // An empty value resets the grid to an empty list instead of leaving the
                        // old rows.
                        if (!string.IsNullOrEmpty(valor))
                        {
                            gridMargenCosto.FuenteDatos = (ListaCategoriaPorcentajeCosto)JsonManager.ConvertJsonToObject(typeof(ListaCategoriaPorcentajeCosto), valor);
                        }
                        else
                        {
                            gridMargenCosto.FuenteDatos = new ListaCategoriaPorcentajeCosto();
                        }
                    }
                    else if (hijoContenedor.GetType().Equals(typeof(ctrlFecha)))
                    {
                        // Convert.ToDateTime parses by the current culture, while Exportar writes
                        // dd-MM-yyyy.
                        if (!string.IsNullOrEmpty(valor))
                        {
                            ((ctrlFecha)hijoContenedor).Fecha = Convert.ToDateTime(valor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene la configuración guardada por Sucursal y Empresa.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(int idEmpresa = 0, int idSucursal = 0)
        {
            busy_configuracion_emision.IsBusy = true;
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL";
            ajax.Params = new Dictionary<string, object>();
            ajax.Params.Add("idEmp", idEmpresa == 0 ? _idEmpresa : idEmpresa);
            ajax.Params.Add("idSuc", idSucursal == 0 ? _idSucursal : idSucursal);
            ajax.AjaxResponse += (s, a) =>
            {
                // An empty result list still collects the controls, so save and export can work.
                ListaConfiguracionGlobal lista = (ListaConfiguracionGlobal)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                if (lista.Count > 0)
                {
                    foreach (ConfiguracionGlobal cambio in lista)
                    {
                        AsignarValorControl(cambio.Campo, cambio.Valor, lista);
                    }
                }
                else
                {
                    _listaHijos = VelleLio.Silverlight.Controls.Servicios.Navegacion.BuscarHijos(busy_configuracion_emision.Content, _listaHijos);
                }
                busy_configuracion_emision.IsBusy = false;
                btnAceptar.Foco(250);

                // The "antes" snapshot is taken from the controls after the values are applied,
                // not from the raw server text.
                _antes = Exportar(false);
            };
            ajax.Request();
        }
    }
}
