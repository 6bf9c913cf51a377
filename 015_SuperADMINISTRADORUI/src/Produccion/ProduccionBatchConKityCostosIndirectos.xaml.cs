/*
 * Backs a Silverlight page that captures a unit production record, which ctrlAP.Entidad holds as a
 * ProduccionUnitaria, and links it to an invoice and to a production order. The constructor wires
 * control events to handlers. Those shown here check the chosen production-order folio against a
 * list loaded from the server and open popups for the invoice history and for header editing. The
 * server list is requested by company, branch, invoice serie/folio and order serie, placed in
 * cboFolioOrdenProduccion, and then matched to the folio stored in the loaded record. Results from
 * the header-edit popup come back through its closing event as an object array, may be checked for
 * blank series and folios, and are then passed on to be applied.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.ConsultasDesplegadas;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Facturas;
using C1.Silverlight;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class ProduccionBatchConKityCostosIndirectos : PaginaBase
    {		
		/// <summary>
		/// Builds the page and attaches every handler in one place, so each control's behaviour
		/// depends on the subscriptions made here.
		/// </summary>
		public ProduccionBatchConKityCostosIndirectos()
        {
			// Runs before anything else so that the control fields used in the following lines
			// point at the controls loaded from the page markup.
			InitializeComponent();
			// Gives the bindings under LayoutRoot_Fuente an empty ProduccionUnitaria to work
			// against before any stored record is loaded.
			this.LayoutRoot_Fuente.DataContext = new ProduccionUnitaria();
            // The page starts blocked behind the busy indicator, and it stays on until some later
            // step sets IsBusy back to false.
            this.busy_ProduccionUnitaria.IsBusy = true;
            this.Loaded += new System.Windows.RoutedEventHandler(ProduccionBatchConKityCostosIndirectoss_Loaded);
            this.Unloaded += new System.Windows.RoutedEventHandler(ProduccionBatchConKityCostosIndirectos_Unloaded);
	        this.txtFolio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFolio_CajaTexto_KeyDown);
	        this.cfFechaDesde.GotFocus += new System.Windows.RoutedEventHandler(cfFechaDesde_GotFocus);
	        this.cfFechaDesde.LostFocus += new System.Windows.RoutedEventHandler(cfFechaDesde_LostFocus);
	        this.txtArticuloServicio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtArticuloServicio_CajaTexto_KeyDown);
            this.txtArticuloServicio.LostFocus += new System.Windows.RoutedEventHandler(txtArticuloServicio_LostFocus);
            this.gridComponentes.FinEdicionCelda += new EventHandler(gridComponentes_FinEdicionCelda);
            this.gridComponentes.InicioEdicion += new EventHandler(gridComponentes_InicioEdicion);
            this.gridComponentes.FinEdicionRenglon += new EventHandler(gridComponentes_FinEdicionRenglon);
            this.txtFolioComprobanteGenera.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFolioComprobanteGenera_CajaTexto_KeyDown);
            this.txtFolioOrdendeCompra.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFolioOrdendeCompra_CajaTexto_KeyDown);
            this.txtSerieOrdendeCompra.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtSerieOrdendeCompra_CajaTexto_KeyDown);
            this.gridDirectosIndirectos.EditorKeyDown += new KeyEventHandler(gridDirectosIndirectos_EditorKeyDown);
            this.gridDirectosIndirectos.FinEdicionCelda += new EventHandler(gridDirectosIndirectos_FinEdicionCelda);
            this.gridDirectosIndirectos.FinEdicionRenglon += new EventHandler(gridDirectosIndirectos_FinEdicionRenglon);
            this.btnAplicarProduccionUnitaria.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(btnAplicarProduccionUnitaria_MouseLeftButtonDown);
            this.btnCalcularCostosUnitarios.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(btnCalcularCostosUnitarios_MouseLeftButtonDown);
            this.btnDesAplicarProduccionUnitaria.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(btnDesAplicarProduccionUnitaria_MouseLeftButtonDown);
            this.btnCancelarProduccion.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(btnCancelarProduccion_MouseLeftButtonDown);
            this.cboAreaSeccionZona.ElementoSeleccionado += new EventHandler(cboAreaSeccionZona_ElementoSeleccionado);
            // Marks the alternate indicator combo as optional, so it can be left empty while the
            // other combos keep their own required setting.
            cboTipodeIndicadorAlterno.EsObligatorio = false;
            this.lblEdicionEncabezado.Hipervinculo_onClick += new EventHandler(lblEdicionEncabezado_Hipervinculo_onClick);
            this.lblConsultaHistoricoFactura.Hipervinculo_onClick += new EventHandler(lblConsultaHistoricoFactura_Hipervinculo_onClick);
            this.cboFolioOrdenProduccion.ElementoSeleccionado += new EventHandler(cboFolioOrdenProduccion_ElementoSeleccionado);
            this.cboFolioOrdenProduccion.LostFocus += new System.Windows.RoutedEventHandler(cboFolioOrdenProduccion_LostFocus);
            this.cboFolioOrdenProduccion.GotFocus += new System.Windows.RoutedEventHandler(cboFolioOrdenProduccion_GotFocus);
            this.cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
        }//Fin del método ProduccionBatchConKityCostosIndirectoss

        #region Controles
        /// <summary>
        /// Shared by the constructor and the server request below, which switch it on and off
        /// around the wait.
        /// </summary>
        internal System.Windows.Controls.BusyIndicator busy_ProduccionUnitaria;
        internal System.Windows.Controls.Grid LayoutRoot_Fuente;
        /// <summary>
        /// Holds the record being edited in Entidad. Code here casts it to ProduccionUnitaria and
        /// treats null as no record loaded.
        /// </summary>
        internal AdministradorPersistencia ctrlAP;
        internal Fieldset fieldset2;
        internal ComboText cboEmpresa;
        internal ComboText cboSucursal;
        internal Etiqueta lblEmpresa;
        internal Etiqueta etiqueta5;
        internal CajaTexto txtFolio;
        internal Etiqueta lblEdicionEncabezado;
        internal Etiqueta lblConsultaHistoricoFactura;
        internal Etiqueta lblFacturaGenera;
        internal Etiqueta lblOrdendeCompra;
        internal CajaTexto txtSerieComprobanteGenera;
        internal CajaTexto txtSerieOrdendeCompra;
        internal CajaTexto txtFolioComprobanteGenera;
        internal CajaTexto txtFolioOrdendeCompra;
        /// <summary>
        /// Its ItemsSource is replaced by each successful server lookup, and
        /// VerificarFolioOPCorresponda validates typed text against those items.
        /// </summary>
        internal ComboText cboFolioOrdenProduccion;
        internal ctrlFecha cfFechaDesde;
        internal NotificacionNuevo txtAplicada;
        internal NotificacionNuevo txtCancelada;
        internal Fieldset fieldset1;
        internal Fieldset fieldset3;
        internal Etiqueta lblFieldSet1;
        internal Fieldset fieldset4;
        internal CajaTexto txtCantidad;
        internal CajaTexto txtCostoUnitario;
        internal CajaTexto txtCostoMaterials;
        internal CajaTexto txtCostoDirectosIndirectos;
        internal CajaTexto txtCostototal;
        internal CajaTexto txtCostoUnitarioFinal;
        internal Etiqueta EstiquetaUnidad;
        internal Etiqueta EstiquetaUnidadCosto;
        internal ComboText cboOperadorEquipoVehiculoMaquinaria;
        internal ComboText cboOperador2EquipoVehiculoMaquinaria;
        internal ComboText cboTipoProductoTerminado;
        internal ComboText cboTipodeIndicadorAlterno;
        internal ComboText cboCuentaInventarioPT;
        internal ComboText cboAreaSeccionZona;
        internal Fieldset fieldsetUsuarios;
        internal ComboText cboEstadodeAvance;
        internal ComboText cboElaboro;
        internal ComboText cboModifico;
        internal ComboText cboAplico;
        internal Boton btnImprimirOrdenProduccion;
        internal System.Windows.Controls.Image imgImprimirOrden;
        internal Boton btnImprimirFaltantes;
        internal System.Windows.Controls.Image imgImprimirFaltantes;
        internal CajaTexto txtFoliosProduccionesImprimir;
        internal System.Windows.Controls.TextBlock txtMensajeCancelado;
        internal System.Windows.Controls.TextBlock txtMensajeMotivoCancelado;
        internal Etiqueta lblDistribuciondeLotes;
        internal CajaTexto txtArticuloServicio;
        internal CajaTexto txtFormaParteDe;
        internal CajaTexto txtArticuloTipo;
        internal CajaTexto txtArticuloNombre;
        internal CajaTexto txtArticuloObservaciones;
        internal ctrlGrid gridComponentes;
        internal CajaTexto txtRegistrosComponentes;
        internal CajaTexto txtRegistrosCostosDirectosIndierctos;
        internal ctrlGrid gridDirectosIndirectos;
        internal ctrlConversiones panelConversiones;
        internal System.Windows.Shapes.Rectangle rectangle1;
        internal System.Windows.Shapes.Rectangle rectangle0;
        internal Boton btnCancelarProduccion;
        internal System.Windows.Controls.Image imgCancelarProduccion;
        internal Boton btnDesAplicarProduccionUnitaria;
        internal System.Windows.Controls.Image imgDesAplicar;
        internal Boton btnCalcularCostosUnitarios;
        internal System.Windows.Controls.Image imgCalcular;
        internal CajaTexto txtFechaHoraUltimoCalculo;
        internal CajaTexto txtFechaHoraAplicacion;
        internal Boton btnAplicarProduccionUnitaria;
        internal System.Windows.Controls.Image imgAplicar;
        internal CajaTexto txtClienteClave;
        internal CajaTexto txtClienteNombre;
        #endregion

        #region variables
        int _folioViejo;
        bool _esBombeable;
        private int indiceSel;
        /// <summary>
        /// Starts as true.
        /// </summary>
        private bool porCapturaDirecta = true;
        private bool _EsBuscarArticuloLostFocus = true;
        int _pidEmpresa;
        int _pidSucursal;
        decimal _costoUnitarioDI;
        private bool _buscandoArticulo;
        private bool _buscandoArticuloGridComponentes;

        private bool _otrasOpciones ;
        int _folioOriginal;
        int idUsuario;
        private decimal _existeciaDisponible;
        private bool _manejaInfoAduanera;
        private bool _manejaSerie;
        private bool _manejaConversiones;

        private bool _manejaModuloInventario;

        private bool _manejaOrigenesEnEntradas;
        private bool _manejaDestinosEnSalidas;
        private bool _manejaOrigenesyDestinosEnEntradas;
        private bool _manejaOrigenesyDestinosEnSalidas;
        private bool _noModificarCuentaEnGrid;
        /// <summary>
        /// Starts at -1 rather than zero.
        /// </summary>
        private decimal _saldoPendienteFactura = -1;

        private string _contrasenaUsuarioAutoriza = string.Empty;
        private string _contrasenaUsuarioElabora = string.Empty;

        /// <summary>
        /// When true, pop_CerroVentana refuses header edits that leave a serie blank or a folio
        /// empty or "0".
        /// </summary>
        private bool _noPermitirSeriesFoliosEnBlancoEdicionencabezado;

        private string _conceptosPermitidos = string.Empty;
        private string _conceptosParaOrigenesyDestinos = string.Empty;

        private ArticuloDTO _cambioArticulo = new ArticuloDTO();
        private ListaArticuloServicio _listaArticulo = new ListaArticuloServicio();
        private ArticuloDTO _articuloConversion;

        /// <summary>
        /// Default file name held for the last capture.
        /// </summary>
        private string _nombreArchivoUltimaCaptura = "01CapMovtosInv_is.txt";
        private bool _seleccionoTipoPoliza;

        private string _mascaraCapturaClave = string.Empty;
        private string _conceptosNoPermitidos = string.Empty;
        private string _cuentasPermitidas = string.Empty;

        private int _numeroDecimalesUsar = 2;

        /// <summary>
        /// Defaults to 7 until changed elsewhere.
        /// </summary>
        private int _idConceptoInventarioEntradasProduccion = 7;
        /// <summary>
        /// Defaults to 16 until changed elsewhere.
        /// </summary>
        private int _idConceptoInventarioSalidasProduccion = 16;
        private string _seriesPermiteGrabarsinOPC = "";
        #endregion

        #region Variables que siempre estaran presentes en el Formulario

        /// <summary>
        /// Walks up from this control on every access to find the enclosing PaginaBase, so the
        /// result is never cached.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        /// <summary>
        /// Performs the same ancestor lookup as Principal below, again on each access.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal { get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); } }
        private SuperADMINISTRADOR.UI.Home.Principal Principal { get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); } }
        
        bool _isLoaded = false;
        bool _Imprimiendo = false;

        #endregion
        
        #region Variables de lectura de Parámetros Informativos
        private bool _desactivarSeriesyfoliosDocumentos;
        private decimal _dPorcentajeExcederCantidadProducir;
        /// <summary>
        /// These three dates take the time at which the page object was built.
        /// </summary>
        private System.DateTime fechaVigente = DateTime.Now;
        private System.DateTime fechaEntro = DateTime.Now;
        private System.DateTime fechaSalio = DateTime.Now;
        string _etiquetaOperador1 = "";
        string _etiquetaOperador2 = "";
        string _etiquetaVehiculo = "";
        string _etiquetaVehiculodeBombeo = "";
        string _etiquetaUbicacionProduccion = "";
        string _etiquetaEstatus = "";
        string _etiquetaPrimerDocumento = "";
        string _etiquetaSegundoDocumento = "";
        private string _desactivarSeriesyfolios = "";
        #endregion

        /// <summary>
        /// Subscribed in the constructor but has an empty body, so gaining focus does nothing.
        /// </summary>
        private void cboFolioOrdenProduccion_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the invoice history popup only when both the invoice serie and folio boxes hold
        /// text. If either is empty it shows an alert instead.
        /// </summary>
        private void lblConsultaHistoricoFactura_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSerieComprobanteGenera.Text) && !string.IsNullOrEmpty(txtFolioComprobanteGenera.Text))
            {
                PopupConsultaProducionesporFactura consulta = new PopupConsultaProducionesporFactura(txtSerieComprobanteGenera.Text, txtFolioComprobanteGenera.Text);
                consulta.Show();
            }
            else
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Falta indicar la Serie y/o Folio de la Factura", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar,
                                   (ss_, cmd_) =>
                                   {
                                       // The callback ignores which button was pressed, so focus
                                       // returns to the serie box whichever button is chosen.
                                       txtSerieComprobanteGenera.Foco(0);
                                   }
                                   , string.Empty, "_Aceptar", "_Si", "_No", "_Cancelar");
            }
        }

        /// <summary>
        /// A SelectedId of 0 counts as nothing chosen, so leaving the combo empty skips validation
        /// here.
        /// </summary>
        private void cboFolioOrdenProduccion_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            if (cboFolioOrdenProduccion.SelectedId != 0)
            {
                VerificarFolioOPCorresponda();
            }            
        }
        /// <summary>
        /// Checks that the combo's text exactly equals the Clave of one of its loaded items, using
        /// case-sensitive string equality. For example, "125" matches an item whose Clave is "125"
        /// but not one whose Clave is " 125". The loop stops at the first match. If there is no
        /// match, or if the items list is empty, an alert is shown and focus goes back to the
        /// combo.
        /// </summary>
        private void VerificarFolioOPCorresponda()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica lista = cboFolioOrdenProduccion.ListaItems;
            String val = cboFolioOrdenProduccion.Text;
            bool valida = false;
            if (!string.IsNullOrEmpty(val))
            {
                foreach (var cg in lista)
                {
                    if (val == cg.Clave)
                    {                        
                        valida = true;
                        break;
                    }
                }
                if (!valida)
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("El folio de la Orden de Producción capturado no esta en la lista de Folios Disponibles para esta Factura, favor de corregir", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar,
                                   (ss_, cmd_) =>
                                   {
                                       cboFolioOrdenProduccion.Foco(0);
                                   }
                                   , string.Empty, "_Aceptar", "_Si", "_No", "_Cancelar");
                    
                }
            }
            else
            {
                // Reached when the combo has a non-zero id but its text is null or empty.
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No se ha seleccionado  folio de la Orden de Producción, favor de seleccionar", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar,
                                   (ss_, cmd_) =>
                                   {
                                       cboFolioOrdenProduccion.Foco(0);
                                   }
                                   , string.Empty, "_Aceptar", "_Si", "_No", "_Cancelar");
            }

        }

      
        /// <summary>
        /// Extra on the selected item is compared with this page's folio and is shown in the
        /// message as the production that already references the order. For example, Extra "40"
        /// with txtFolio "41" asks for confirmation, while Extra "41" or an empty Extra passes
        /// silently.
        /// </summary>
        private void cboFolioOrdenProduccion_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboFolioOrdenProduccion.SelectedId != 0)
            {
                if (!string.IsNullOrEmpty(((ConsultaGenerica)cboFolioOrdenProduccion.SelectedItem).Extra))
                {
                    if (((ConsultaGenerica)cboFolioOrdenProduccion.SelectedItem).Extra != txtFolio.Text)
                    {
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("El Folio de Orden de Produccion: " + cboFolioOrdenProduccion.SelectedId.ToString() + " ya fue referenciado en la producción con Folio : " + ((ConsultaGenerica)cboFolioOrdenProduccion.SelectedItem).Extra + "\n\nEs correcto ?", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiCancelar,
                                   (sss, aaa) =>
                                   {
                                       // The dialog result is compared as the string "Si". Only
                                       // that answer copies the order id into
                                       // txtFolioOrdendeCompra and moves on to the product type.
                                       // Any other answer sends focus back to the combo.
                                       if (sss.ToString() == "Si")
                                       {
                                           txtFolioOrdendeCompra.Text = (cboFolioOrdenProduccion.SelectedId).ToString();
                                           cboTipoProductoTerminado.Foco();
                                       }
                                       else
                                       {
                                           cboFolioOrdenProduccion.Foco();
                                       }

                                   }
                        , string.Empty, "_Aceptar", "_Si", "_No", "_Cancelar");
                    }
                }
            }
        }
        
        /// <summary>
        /// Pressing Enter in the order serie box reloads the available production orders. Other
        /// keys are ignored.
        /// </summary>
        private void txtSerieOrdendeCompra_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                CargarOrdenesDeProduccionDisponibles();
            }
        }//Fin del método txtSerieOrdendeCompra_CajaTexto_KeyDown

        /// <summary>
        /// When cargando is true the method does nothing at all, so inside the response handler the
        /// !cargando test is always true.
        /// </summary>
        private void CargarOrdenesDeProduccionDisponibles(bool cargando = false)
        {
            if (!cargando)
            {
                busy_ProduccionUnitaria.IsBusy = true;

                // The server looks orders up by company, branch, invoice serie and folio, and the
                // order serie typed by the user.
                AjaxRequest ser = new AjaxRequest();
                ser.Uri = "Produccion/ObtenerListadeOrdenesdeProduccionPorSerieFolio";


                ser.Params = new Dictionary<String, Object>{        
                                                                    { "idEmpresa", this.cboEmpresa.SelectedId }, 
                                                                    { "idSucursal", this.cboSucursal.SelectedId }, 
                                                                    { "serie", this.txtSerieComprobanteGenera.Valor }, 
                                                                    { "folio", this.txtFolioComprobanteGenera.Valor },
                                                                    { "SerieOrdenProduccion", this.txtSerieOrdendeCompra.Valor }
                                                                };


                // Converts the JSON result into a list. A non-empty list enables the combo, fills
                // it, clears the busy state and selects the record's folio. An empty list with a
                // non-blank order serie clears the busy state and asks the user to check the
                // serie.
                ser.AjaxResponse += (s, a) =>
                {
                    ListaConsultaGenerica lista = new ListaConsultaGenerica();
                    lista = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    if (lista.Count > 0)
                    {
                        cboFolioOrdenProduccion.IsEnabled = true;
                        cboFolioOrdenProduccion.ItemsSource = lista;
                        busy_ProduccionUnitaria.IsBusy = false;
                        #region "Hipervinculo"

                        // The list is non-empty at this point, so the callee takes its branch that
                        // only selects the stored folio.
                        CargaListaDeOrdenesdeProduccionAlCombo(lista);

                        #endregion
                    }
                    else if (!string.IsNullOrEmpty(txtSerieOrdendeCompra.Text.Trim()) && !cargando)
                    {
                        busy_ProduccionUnitaria.IsBusy = false;
                        CajaAlerta.Mostrar("No se encontraron Ordenes de Produccion Disponibles, posiblemente no se hayan generado ó la serie de Ordenes de Producción no es correcta, favor de Verificar", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar
                                    , (sender_, e_) =>
                                    {
                                        txtSerieOrdendeCompra.Foco(0);
                                    }
                            , string.Empty, "_Aceptar", "_Si", "_No", "_Cancelar");
                    }

                };

                // The request is sent last, after the Uri, the Params and the response handler
                // have been set.
                ser.Request();
            }
        }//Fin del método CargarOrdenesDeProduccionDisponibles

        /// <summary>
        /// Makes the combo show the folio stored in the loaded record. It does nothing when no
        /// record is loaded.
        /// </summary>
        private void CargaListaDeOrdenesdeProduccionAlCombo(ListaConsultaGenerica lista)
        {
            if (ctrlAP.Entidad != null)
            {
                // With an empty list, a stored folio is turned into a one-item entry so it can
                // still be displayed. For example, folio 57 becomes Id 57 with Clave, Nombre and
                // ClaveNombre all "57", and is then selected.
                if (lista.Count == 0)
                {
                    //Si el folio no existe en la lista pero esta en el registro

                    if (((ProduccionUnitaria)ctrlAP.Entidad).FolioOrdendeProduccion != 0)
                    {
                        int folio = ((ProduccionUnitaria)ctrlAP.Entidad).FolioOrdendeProduccion;
                        ConsultaGenerica cgenerica = new ConsultaGenerica()
                        {
                            Id = folio,
                            Clave = folio.ToString(),
                            Nombre = folio.ToString(),
                            ClaveNombre = folio.ToString()
                        };
                        lista.Add(cgenerica);
                        cboFolioOrdenProduccion.ItemsSource = lista;
                        cboFolioOrdenProduccion.SelectedId = folio;
                    }

                }
                else
                {
                    // With a non-empty list the item is chosen by id only, and a folio of 0 leaves
                    // the current selection untouched.
                    int folio = ((ProduccionUnitaria)ctrlAP.Entidad).FolioOrdendeProduccion;
                    if (folio != 0)
                    {
                        cboFolioOrdenProduccion.SelectedId = folio;                        
                    }
                }
            }
        }
        
        /// <summary>
        /// Opens the header editor with the current company, branch, date, folios and record Id.
        /// txtFolio, txtFolioComprobanteGenera and txtFolioOrdendeCompra must hold numeric text,
        /// because int.Parse and Int64.Parse throw otherwise, and cfFechaDesde must have a date.
        /// </summary>
        private void lblEdicionEncabezado_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (ctrlAP.Entidad != null)
            {
                PopupEdicionEncabezadoProduccionUnitaria pop = new PopupEdicionEncabezadoProduccionUnitaria(cboEmpresa.SelectedId, cboSucursal.SelectedId, cfFechaDesde.Fecha.Value, int.Parse(txtFolio.Text), txtSerieComprobanteGenera.Text, Int64.Parse(txtFolioComprobanteGenera.Text), txtSerieOrdendeCompra.Text, Int64.Parse(txtFolioOrdendeCompra.Text), ((ProduccionUnitaria)this.ctrlAP.Entidad).Id);

                // The popup's closing event brings the edited values back to pop_CerroVentana.
                pop.CerroVentana += new EventHandler(pop_CerroVentana);
                pop.Show();
            }
        }        

        /// <summary>
        /// The popup passes its results as an object array in sender. Positions 4 to 7 are read as
        /// the invoice serie, invoice folio, order serie and order folio. The defaults of "" and
        /// "0" apply only when sender is null.
        /// </summary>
        private void pop_CerroVentana(object sender, EventArgs e)
        {
            var serie = "";
            var folio = "0";
            var serieOrdenProduccion = "";
            var folioOrdenProduccion = "0";

            object[] ConsultaProveedor = (object[])sender;
            if (sender != null)
            {
                serie = ConsultaProveedor.GetValue(4).ToString();
                folio = ConsultaProveedor.GetValue(5).ToString();
                serieOrdenProduccion = ConsultaProveedor.GetValue(6).ToString();
                folioOrdenProduccion = ConsultaProveedor.GetValue(7).ToString();
                // With the blank check enabled, any empty serie or any folio that is "" or "0"
                // rejects the whole edit. For example, serie "A" with folio "0" is refused and
                // focus returns to the header link.
                if (_noPermitirSeriesFoliosEnBlancoEdicionencabezado)
                {
                    if (String.IsNullOrEmpty(serie) || folio == "0" || folio == "" || String.IsNullOrEmpty(serieOrdenProduccion) || folioOrdenProduccion == "0" || folioOrdenProduccion == "")
                    {
                        CajaAlerta.Mostrar("No se permite dejar series y/o folios de Factura o de Orden de Producción en blanco, no se registrarán los cambios.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarCancelar,
                            (ss_, cmd_) =>
                            {
                                lblEdicionEncabezado.Focus();
                            }
                        , string.Empty, "_Aceptar", "_Si", "_No", "_Cancelar");
                    }
                    else
                    {
                        // Passes the four values and the full array on, so the other array
                        // positions are available to the callee.
                        AplicarEdiciondeEncabezado(serie,folio,serieOrdenProduccion,folioOrdenProduccion, ConsultaProveedor);
                    }
                }
                else
                {
                   // With the check disabled, the values are applied as returned, even when some
                   // are blank or "0".
                   AplicarEdiciondeEncabezado(serie, folio, serieOrdenProduccion, folioOrdenProduccion, ConsultaProveedor);
               }
            }
        }
    }//Fin de la clase ProduccionBatchConKityCostosIndirectoss
}//Fin del namespace SuperADMINISTRADOR.UI.Produccion
