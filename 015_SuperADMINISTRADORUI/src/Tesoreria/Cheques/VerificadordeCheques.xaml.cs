/*
 * Builds the filter form for a treasury verification report, either for checks when _tipo is 1 or
 * for transfers otherwise, and sends the chosen parameters to the server for printing. The
 * constructor wires the lookup boxes and sets the labels. Loaded runs its setup once: it hooks the
 * host page's print button and the date handlers, fills the combos, and binds the last saved
 * parameter object as LayoutRoot_Fuente's DataContext. The print handler turns the filter controls
 * into a where string, stores it on that same DataContext object, and posts the object as JSON.
 * When the response arrives, it opens the report viewer and saves the object to isolated storage
 * so the next load restores it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class VerificadordeCheques : PaginaBase
    {
        /// <summary>
        /// Set to true when a request is sent and cleared in the response callback; while it is
        /// true, another print click sends nothing.
        /// </summary>
        private bool Imprimiendo = false;
        /// <summary>
        /// Replaced in Loaded by the host page's button bar when a host page is found.
        /// </summary>
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Looks up the nearest ancestor of type PaginaBase on every access, so it returns null
        /// when the page is not hosted inside one; Loaded checks for that.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        /// <summary>
        /// The constructor overwrites this with a name that ends in the type number, so checks and
        /// transfers keep separate saved parameters.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VerificadorComprobantes_rptVerificadorTesoreria.txt";
        /// <summary>
        /// Filled asynchronously by the callback registered in Loaded.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Loaded can fire again when the control is re-added to the visual tree; this flag keeps
        /// the print and LostFocus handlers from being attached a second time.
        /// </summary>
        bool _loaded = false;
        /// <summary>
        /// 1 selects the check labels and report name; any other value selects the transfer ones.
        /// The value is also appended to the where clause as c.tipoChequera.
        /// </summary>
        private int _tipo = 1;


        public VerificadordeCheques(int tipo = 1)
        {
            InitializeComponent();
            this._loaded = false;
            this._tipo = tipo;

            
            // A single search-service instance is shared by all the lookup handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            Loaded += VerificadordeCheques_Loaded;

            #region Filtros de Busqueda
            // Each handler passes the pressed key, the entity type to search and the box itself,
            // so the service can filter or open a lookup for that entity.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoPago), txtFiltroTipoComprobante, true); };
            txtFiltroSerie.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ChequeraTesoreria), txtFiltroSerie, true); };
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true); };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaTesoreriaNivel), txtFiltroCuenta, true); };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true); };
            txtFiltroTipoCheque.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoCheque), txtFiltroTipoCheque, true); };
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(ConceptoIngresoEgresoTesoreria), txtFiltroConcepto, true); };
            #endregion
            
              // Only these three labels change between the check and transfer variants; every
              // other field keeps the same caption.
              txtFiltroSerie.Etiqueta = (_tipo == 1) ? "Chequera" : "Serie de Folio";
            txtFiltroFolio.Etiqueta = (_tipo == 1) ? "Folio" : "Transferencia";
            txtFiltroTipoCheque.Etiqueta =(_tipo == 1) ? "Tipo Cheque" : "Tipo Transferencia";

            // For example, tipo 2 gives "VerificadorComprobantes_rptVerificadorTesoreria2.txt".
            _nombreArchivoUltimosTecleados = string.Format("VerificadorComprobantes_rptVerificadorTesoreria{0}.txt",tipo);
        }


        /// <summary>
        /// Runs its setup only on the first Loaded event. It needs the visual tree, because the
        /// host page is found by walking up from this control.
        /// </summary>
        private void VerificadordeCheques_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Without a host page, the print and date LostFocus handlers are never attached,
                // but the form is still filled.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    this.cfFechaDesde.LostFocus += new RoutedEventHandler(cfFechaDesde_LostFocus);
                    this.cfFechaHasta.LostFocus += new RoutedEventHandler(cfFechaHasta_LostFocus);

                    PaginaBase.EsCatalogo = false;
                    PaginaBase.AyudaPagina = "Ayuda07-06-4Tesoreria-VerificadorTransferencias.htm";
                    PaginaBase.Titulo = string.Format("Verificador de Comprobantes Tesorería");

                }

                // The mask is assigned whenever the service calls back, which may be after the
                // rest of Loaded has finished.
                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) => { _mascaraCapturaClave = send.ToString(); });
                
               
                CargarDatosIniciales();
                // This runs after the defaults, so the DataContext it sets is the one in effect
                // when printing.
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _loaded = true;
            }
        }

        /// <summary>
        /// The combos are filled first because SelectedId can only pick an item that is already in
        /// ItemsSource.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            this.txtNombreReporte.Text = "VERIFICADOR DE CHEQUES";
            this.cboContenido.SelectedId = 1;
            this.cboOrdenadoPrimeroPor.SelectedId = 1;
            this.cboOrdenadoDespuesPor.SelectedId = 1;
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica lstContenido = new ListaConsultaGenerica();
            lstContenido.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            lstContenido.Add(new ConsultaGenerica() { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            cboContenido.ItemsSource = lstContenido;
            lstContenido = new ListaConsultaGenerica();
            lstContenido.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lstContenido.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = lstContenido;
            lstContenido = new ListaConsultaGenerica();
            lstContenido.Add(new ConsultaGenerica() { Id = 1, Clave = "Tipo Pago - Chequera - Folio - Estado", Nombre = "Tipo Pago - Chequera - Folio - Estado", ClaveNombre = "Tipo Pago - Chequera - Folio - Estado" });
            lstContenido.Add(new ConsultaGenerica() { Id = 2, Clave = "Proveedor", Nombre = "Proveedor", ClaveNombre = "Proveedor" });
            lstContenido.Add(new ConsultaGenerica() { Id = 3, Clave = "Concepto Pago - Tipo Pago - Chequera - Folio - Estado", Nombre = "Concepto Pago - Tipo Pago - Chequera - Folio - Estado", ClaveNombre = "Concepto Pago - Tipo Pago - Chequera - Folio - Estado" });
            cboOrdenadoDespuesPor.ItemsSource = lstContenido;
            lstContenido = new ListaConsultaGenerica();
            lstContenido.Add(new ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            lstContenido.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            lstContenido.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoSAT.ItemsSource = lstContenido;
        }

        #region Utilerias

        /// <summary>
        /// Restores the report parameter object saved after the last print. If the file is empty or
        /// cannot be deserialized, it builds a new object covering the current month instead.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string _strObj = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Type rptVerificadorComprobantesVentasType = typeof(rptVerificadorComprobantesTesoreria);
            // A parameterless instance that is used as is only if neither branch below replaces or
            // fills it.
            object rptVerificadorComprobantesVentas = Activator.CreateInstance(rptVerificadorComprobantesVentasType);

           string nombreReporte ="VERIFICADOR DE "+((_tipo ==1) ? "CHEQUES": "TRANSFERENCIAS");



            // Both the empty-file case and the failed-deserialize case end up with the same
            // defaults.
            if (_strObj != "")
            {
                try
                {
                    // Reads the file again instead of reusing _strObj; any exception drops to the
                    // default object below.
                    rptVerificadorComprobantesVentas = JsonManager.ConvertJsonToObject(rptVerificadorComprobantesVentasType, VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch (Exception)
                {
                    rptVerificadorComprobantesVentas = Activator.CreateInstance(rptVerificadorComprobantesVentasType);

                    // The object is typed as object, so its properties are set through dynamic and
                    // bound at run time; a missing property would raise a binder exception here.
                    dynamic rp = rptVerificadorComprobantesVentas;
                   
                   
                    // The period runs from day 1 to the day Tools.DiasXMes returns for the current
                    // year and month.
                    rp.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    rp.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                    rp.Contenido = 1;
                    rp.OrdenadoPor = 1;
                    rp.Orden = 1;
                    rp.NombreReporte = nombreReporte;
                    rp.SaltoEmpresa = false;
                    rp.SaltoSucursal = false;
                    
                }
            }
            else
            {
                dynamic rp = rptVerificadorComprobantesVentas;
                
                rp.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                rp.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                rp.Contenido = 1;
                rp.OrdenadoPor = 1;
                rp.Orden = 1;
                rp.NombreReporte = nombreReporte;
              
                rp.SaltoEmpresa = false;
                rp.SaltoSucursal = false;
               

            }

            // A stored FechaOrdenCompra equal to DateTime.MinValue is treated as no date and
            // cleared to null.
            if (((dynamic)rptVerificadorComprobantesVentas).FechaOrdenCompra != null && ((DateTime?)((dynamic)rptVerificadorComprobantesVentas).FechaOrdenCompra).Value == DateTime.MinValue)
                ((dynamic)rptVerificadorComprobantesVentas).FechaOrdenCompra = null;

            // The print handler casts this DataContext back to
            // rptVerificadorComprobantesTesoreria, fills in RangoFechas and StrWhere, and sends
            // it.
            this.LayoutRoot_Fuente.DataContext = rptVerificadorComprobantesVentas;

        }

     
        #endregion


        private void txtFiltroCuenta_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Only warns and returns focus to the end date; the dates are left unchanged.
        /// </summary>
        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
            {
                CajaAlerta.Mostrar("La fecha hasta no puede ser menor a la fecha desde.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (aa, ss) => { this.cfFechaHasta.Foco(0); });
            }
        }
        /// <summary>
        /// If the start date is moved past the end date, the end date is moved to match, so the
        /// range never becomes inverted from this side.
        /// </summary>
        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
            {
                cfFechaHasta.Fecha = cfFechaDesde.Fecha;
            }
        }

        /// <summary>
        /// Handles the host page's print button. A content choice is required; without one, the
        /// user only gets an alert.
        /// </summary>
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            //Validaciones:
            if (cboOrdenadoDespuesPor.SelectedItem == null)
            {
                // Makes sure a sort item is selected before its Id is read below.
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
            }

            //Obtiene Datos
            string busquedaGenerica, nombreReporte = txtNombreReporte.Text.ToUpper(), contenido = "";

            if (cboContenido.SelectedItem != null)
            {
                contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString();
                string ordenadoPrimero = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
                if (ordenadoPrimero == "1")
                    ordenadoPrimero = "e.Clave*s.Clave";
                else
                    ordenadoPrimero = "ninguno";

                string ordenado = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id.ToString();

                if (!string.IsNullOrEmpty(ordenado))
                {
                    int id = int.Parse(ordenado);
                    switch (id)
                    {
                        case 1:
                            ordenado = "1";
                            break;
                        case 2:
                            ordenado = " p.Clave ";
                            break;
                        default:
                            break;
                    }
                }

                // The filter controls whose values ObtenerFiltros turns into conditions.
                List<object> camposBusqueda = new List<object>();
                camposBusqueda.Add(txtFiltroEmpresa);
                camposBusqueda.Add(txtFiltroSucursal);

                camposBusqueda.Add(txtFiltroTipoComprobante);
                camposBusqueda.Add(txtFiltroSerie);
                camposBusqueda.Add(txtFiltroFolio);

                camposBusqueda.Add(txtFiltroProveedor);

                camposBusqueda.Add(txtFiltroCuenta);
                camposBusqueda.Add(txtFiltroUsuarioElabora);

                camposBusqueda.Add(txtFiltroTipoCheque);
                camposBusqueda.Add(txtFiltroConcepto);

                camposBusqueda.Add(txtFacturaProveedor);
                camposBusqueda.Add(txtSerieCompra);
                camposBusqueda.Add(txtFolioCompra);



                new Core.VentaDetalle();
                ServiciosImpresionGenerica si = new ServiciosImpresionGenerica();
                var NombreGrupoTesoreria =  "";

                #region Ejecuta Consulta
              

                // Fills busquedaGenerica with the condition text built from the controls; the
                // fixed arguments are passed through unchanged.
                si.ObtenerFiltros(out busquedaGenerica, out NombreGrupoTesoreria, "VentaDetalle", "", "", camposBusqueda, true, "", "", true, 0, "", false, false, false);

                // The state combo produces text values, and the query needs numbers: "c.Estado =
                // 'Vigentes'" becomes " (c.Estado = 1) " and "c.Estado = 'Cancelados'" becomes
                // "c.Estado = 0 ".
                busquedaGenerica = busquedaGenerica.Replace("c.Estado = 'Vigentes'", " (c.Estado = 1) ");
                busquedaGenerica = busquedaGenerica.Replace("c.Estado = 'Cancelados'", "c.Estado = 0 ");
                busquedaGenerica = busquedaGenerica.Replace("where  ( c.Estado = 'Todos')","");
                busquedaGenerica = busquedaGenerica.Replace("and  ( c.Estado = 'Todos')", "");
                // The SAT state filter is written as a clause on c.fechaCancelacion: Id 1 needs it
                // null, Id 2 needs it set, and Id 3 adds nothing.
                if (this.cboEstadoSAT.SelectedId == 1) { busquedaGenerica += " where c.fechaCancelacion is null "; }
                else if (this.cboEstadoSAT.SelectedId == 2) { busquedaGenerica += " where c.fechaCancelacion is not null "; }
                busquedaGenerica = busquedaGenerica.Replace("'Todos'", "3");

                // The check looks for "where" in any case. For example, an empty string with _tipo
                // 2 becomes " where c.tipoChequera=2", and " where x" becomes " where x and
                // c.tipoChequera=2".
                busquedaGenerica += (busquedaGenerica.ToLower().Contains("where") ? " and " : " where ") + "c.tipoChequera=" + _tipo;

                bool opcionEmpresa = (bool)chkEmpresa.IsChecked;
                bool opcionSucursal = (bool)chkSucursal.IsChecked;

                // The text description of the date range, stored on the parameters as RangoFechas.
                string filtrosBusquedaGenerica = si.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaHasta.Fecha, 0, false);
                #endregion

                #region Envía a imprimir
                DateTime fechaIni = cfFechaDesde.Fecha.Value;
                string fi = fechaIni.ToString("yyyy/MM/dd");
                string ff = cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd");
                // Cleared only in the response callback.
                this.busy_verificador_comprobantes_ventas.IsBusy = true;
                if (!Imprimiendo)
                {
                    Imprimiendo = true;

                    // Whatever the bound controls wrote into this object, plus the two strings set
                    // here, is both what is sent and what is saved afterward.
                    rptVerificadorComprobantesTesoreria vd = (rptVerificadorComprobantesTesoreria)((FrameworkElement)this.LayoutRoot_Fuente).DataContext;

                    vd.RangoFechas = filtrosBusquedaGenerica;
                    vd.StrWhere = busquedaGenerica;
                    

                    //Imprime
                    
                    AjaxRequest ajax = new AjaxRequest();
                    // The parameters are sent as a single Base64-encoded JSON string under the key
                    // strObjParametros.
                    ajax.Uri = "Tesoreria/ObtenerVerificadorCheques";
                    ajax.Params = new Dictionary<string, object> 
                    { { "strObjParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(vd)) }
                    };

                    // The response body is not inspected. Each completion resets the flag and busy
                    // state, opens the report viewer, and saves the parameters for
                    // CargarUltimoTeclado to restore next time.
                    ajax.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        Imprimiendo = false;
                        this.busy_verificador_comprobantes_ventas.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                        VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(vd), _nombreArchivoUltimosTecleados);
                    });
                    ajax.Request();
                }
                #endregion
    
            }
            else
            {
                // Returns focus to the content combo once the alert is accepted.
                CajaAlerta.Mostrar("Debe seleccionar un contenido.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (ss, ee) => { cboContenido.Foco(1); });
            }

            
        }
       
      

      
    }
}
