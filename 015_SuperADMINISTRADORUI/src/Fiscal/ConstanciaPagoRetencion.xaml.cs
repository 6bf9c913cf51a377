/*
 * Drives the page for capturing, looking up, saving and cancelling one payment-and-retention
 * record (Retenciones). The constructor wires the combos and text boxes. The first Loaded event
 * hooks the parent page's toolbar, and the FormComplete event then steps through the complement
 * tabs and fills in defaults. Choices cascade from empresa to sucursal, tipo de comprobante and
 * serie, and end by asking the service for the next folio. Leaving the folio box searches for an
 * existing record. A toolbar save runs AntesGrabarEntidad, ValidarAntesGrabar and then the save
 * service, while a saved record can only be cancelled. Every step shares ComprobanteActual and the
 * busy indicator, which the asynchronous callbacks switch off.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Base;
using VelleLio.Base.Security;
using VelleLio.SuperCALCULADORA;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Controls.Primitives;
using System.IO.IsolatedStorage;
using SuperADMINISTRADOR.UI.Service.ModuloGeneral;
using SuperADMINISTRADOR.UI.Service.Seguridad;
using SuperADMINISTRADOR.UI.Service.Informacional;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Utils;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Fiscal {
    public partial class ConstanciaPagoRetencion : PaginaBase {
        /// <summary>
        /// Guards EjecutarMetodosIncicio so toolbar handlers and the FormComplete subscription are
        /// attached only on the first Loaded event. Loaded can fire again when the page re-enters
        /// the visual tree, and without this flag each click would run Imprimir or Nuevo several
        /// times.
        /// </summary>
        bool _cargo = false;

        //Propiedades
        PaginaBase Pbase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }
        /// <summary>
        /// Looked up through the page's ancestors on every access, so it only resolves once the
        /// page is in the tree. It supplies the connection data used for the default empresa and
        /// AbrirPantalla for the configuration screens.
        /// </summary>
        Principal Principal { get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); } }
        /// <summary>
        /// The current record is the DataContext of LayoutRoot_Fuente, so the XAML bindings read
        /// and write this same object. The getter is a plain cast of that DataContext.
        /// </summary>
        public Retenciones ComprobanteActual {
            get { return (Retenciones)LayoutRoot_Fuente.DataContext; }
            // The setter also hands the instance to ctrlAP, so the persistence control works on
            // exactly what the form shows. Replacing the record must always go through this setter
            // to keep both in step.
            set { LayoutRoot_Fuente.DataContext = value; ctrlAP.Entidad = value; }
        }

        //Constructor
        public ConstanciaPagoRetencion() {

            // Must run before anything else, because InicializarAP and all the handler wiring
            // below refer to controls declared in the XAML.
            InitializeComponent();
            InicializarAP();

            //Eventos
            this.Loaded += (en_nombre, a) => { EjecutarMetodosIncicio(); };
            // Stays on until the default-loading chain started by FormComplete finishes. That
            // chain runs CambioEmpresa, then AccionSeleccionComprobante, then CargarSeries, and
            // one of their callbacks clears the flag.
            busy.IsBusy = true;
            // Shows or hides the free-text description depending on the chosen retention type; see
            // cboTipoRetencion_ElementoSeleccionado.
            cboTipoRetencion.ElementoSeleccionado += (s, a) => { cboTipoRetencion_ElementoSeleccionado(); };
            cboReceptor.Hipervinculo_onClick += new EventHandler(cboReceptor_Hipervinculo_onClick);
            // The previous receptor is cleared first. If the combo is emptied (SelectedId 0), or
            // the lookup has not answered yet, the record therefore never keeps a receptor from an
            // earlier choice. Validation only checks the combo, so this asynchronous fill is what
            // sets Receptor.
            cboReceptor.ElementoSeleccionado += (s, a) => {
                ComprobanteActual.Receptor = null;
                if (cboReceptor.SelectedId > 0) {
                    ServiciosRetenciones.ObtenerReceptor(cboReceptor.SelectedId, (ss, aa) => {
                        ComprobanteActual.Receptor = (RetencionReceptor)ss;
                    });
                }
            };
            // Passing true asks AsignarNavegacionComplementos to move focus into the first field
            // of the complement tab just shown.
            cboComplemento.ElementoSeleccionado += (s, a) => { CambioComplemento(true); };
            // Reloads the sucursal list filtered by the chosen empresa, then moves focus to the
            // sucursal combo. The comprobante and serie combos are not reset here.
            cboEmpresa.ElementoSeleccionado += (s, a) => {
                CambioEmpresa(cboEmpresa.SelectedId, (ss, aa) => {
                    cboSucursal.Foco();
                });
            };
            // After a sucursal is chosen, AccionSeleccionComprobante picks a comprobante type
            // automatically if there is exactly one, or asks the user otherwise.
            cboSucursal.ElementoSeleccionado += (s, a) => {
                AccionSeleccionComprobante();
            };
            // A new comprobante type changes the series filter, so the series are reloaded. The
            // callback turns the busy indicator off in every outcome of CargarSeries.
            cboComprobante.ElementoSeleccionado += (s, a) => {
                CargarSeries((ss, aa) => { busy.IsBusy = false; });
            };
            // Gives the bindings and event handlers a record to act on before any search or save
            // has happened.
            ComprobanteActual = new Retenciones();
            // Searches only when empresa, sucursal, comprobante and serie are all chosen and the
            // text parses as an integer. For example "0012" becomes 12. Any missing key or text
            // such as "12a" returns silently and leaves the record unchanged.
            txtFolio.LostFocus += (s, a) => {
                if (cboEmpresa.SelectedId == 0) { return; }
                if (cboSucursal.SelectedId == 0) { return; }
                if (cboComprobante.SelectedId == 0) { return; }
                if (cboSerie.SelectedId == 0) { return; }
                int _folio = 0;
                if (!int.TryParse(txtFolio.Text, out _folio)) { return; }
                // Key and folio are written before the search. If the search returns null,
                // AsignarResultadoBusqueda ignores it, and the record keeps the typed folio.
                ComprobanteActual.Clave = _folio;
                ComprobanteActual.FolioInt = _folio.ToString();
                BuscarRetencion(_folio, (ss, aa) => {
                    AsignarResultadoBusqueda((Retenciones)ss);
                });
            };
            //Dividendos
            txtMontISRAcredRetMexico.LostFocus += (s, a) => { CalcularDividendos(); };
            // Either dividend amount losing focus recomputes the retained amount as the sum of
            // both, and then the totals.
            txtMontISRAcredRetExtranjero.LostFocus += (s, a) => { CalcularDividendos(); };
            //Enajenacion
            txtGanancia.LostFocus += (s, a) => { CalcularEnajenacionAcciones(); };
            // Gain and loss changes rerun the share-sale calculation. The retained amount itself
            // comes only from txtEARetencion.
            txtPerdida.LostFocus += (s, a) => { CalcularEnajenacionAcciones(); };
            // The share-sale retention box is the value copied into txtmontoRet.
            txtEARetencion.LostFocus += (s, a) => { CalcularEnajenacionAcciones(); };
            //Sin Complemento
            txtSinComplementoRetencion.LostFocus += (s, a) => { CalcularSinComplemento(); };
            //OPERACION
            txtmontoTotGrav.LostFocus += (s, a) => { Calcular(); };
            // Either the taxed or the exempt amount losing focus recomputes the operation total
            // and the retention base in Calcular.
            txtmontoTotExent.LostFocus += (s, a) => { Calcular(); };
            //DESCARGAR
            btnDescargar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnDescargar.MouseLeftButtonUp += (s, a) => {
                // Requests the download by record Id with an empty callback. The button is only
                // visible for saved records (Id other than 0), as set in AsignarResultadoBusqueda.
                ServiciosRetenciones.Descargar(ComprobanteActual.Id, (ss, aa) => { });
            };
            // Hidden until a saved record is loaded.
            btnDescargar.Visibility = Visibility.Collapsed;
            //VER XML
            btnVerXML.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            // Opens the XML of the saved record by Id. Like the download button, it is shown only
            // when Id is not 0.
            btnVerXML.MouseLeftButtonUp += (s, a) => {
                ServiciosRetenciones.VerXML(ComprobanteActual.Id, (ss, aa) => { });
            };
            // Hidden until a saved record is loaded.
            btnVerXML.Visibility = Visibility.Collapsed;
            //Buscar Serie y Folio
            cboSerie.ElementoSeleccionado += (s, a) => { BuscarFolio((ss, aa) => { txtFolio.Foco(); }); };
        }

        //Page loaded
        void EjecutarMetodosIncicio() {
            // Setting the flag first makes every later Loaded event skip this whole block.
            if (_cargo == false) {
                _cargo = true;
                // Help document name shown by the parent page's help feature for this screen.
                Pbase.AyudaPagina = "Ayuda09-04Fiscal-ConstanciaPagoyRetencionesCFDI.htm";
                // The default setup in RequestManager_FormComplete depends on this subscription.
                // Pbase can only be resolved here, after Loaded, because it is found through the
                // page's ancestors.
                Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                // Printing is reachable from both the parent page's print event and the toolbar's
                // print button; both end in Imprimir.
                Pbase.btnImprimir_onClick += new EventHandler(
                    (s, a) => { Imprimir(); }
                );
                // Second print entry point, from the toolbar itself.
                Pbase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(
                    (s, a) => { Imprimir(); }
                );

                //En este caso, no los usaremos
                Pbase.ObtenerBarraBotones().OcultarTodosLosBotones();
                // Both variants of the toolbar's Nuevo click end in Nuevo, which fetches the next
                // folio and searches with it.
                Pbase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(
                   (s, a) => { Nuevo(); }
                );
                // The normal-click variant of Nuevo, routed to the same method.
                Pbase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(
                   (s, a) => { Nuevo(); }
                );
                //Mostrar los botones globales
                Pbase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Actualizar, true);
                // After OcultarTodosLosBotones, only Actualizar, Grabar and Nuevo are made visible
                // again.
                Pbase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Grabar, true);
                // Nuevo is shown again here; its visibility is later changed by ModificarBarra and
                // by ctrlAP's MostrarNuevo and OcultarNuevo.
                Pbase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Nuevo, true);

                CargarCombos();
            }
        }

        /// <summary>
        /// Prepares a blank record once the form reports it is complete. It first walks through
        /// every complement tab, then sets the current date, time and period, builds keyboard
        /// navigation, and loads the default empresa and sucursal.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e) {
            // Everything below runs only after TabsComplete has selected each tab in turn down to
            // none.
            TabsComplete((ts, ta) => {
                OcultarTabs();
                //Nuevo registro sin seleccion
                ComprobanteActual.FechaExp = DateTime.Now;
                txtHoraEmision.Text = DateTime.Now.ToString("HH:mm:ss");
                // The period defaults to the current month alone. If today is in month 3, MesIni
                // and MesFin are both 3, and Ejerc is the current year.
                ComprobanteActual.Periodo.Ejerc = DateTime.Now.Year;
                ComprobanteActual.Periodo.MesIni = DateTime.Now.Month;
                ComprobanteActual.Periodo.MesFin = DateTime.Now.Month;
                // Shows ctrlAP's Nuevo state, because a fresh record has Id 0.
                ctrlAP.MostrarNuevo();

                //Navegacion
                txtFechaEmision.ControlAnterior = txtFolio;
                // Builds the keyboard navigation chain: folio, emission date, emission time,
                // cancellation date, then ejercicio.
                txtFechaEmision.ControlSiguiente = txtHoraEmision;
                // The time box steps back to the emission date.
                txtHoraEmision.ControlAnterior = txtFechaEmision;
                // The time box steps forward to the cancellation date.
                txtHoraEmision.ControlSiguiente = txtFechaCancelacion;
                // The cancellation date steps back to the time box.
                txtFechaCancelacion.ControlAnterior = txtHoraEmision;
                // The cancellation date steps forward to ejercicio.
                txtFechaCancelacion.ControlSiguiente = txtEjercicio;

                //Mostrar el primer complemento por anticipado
                cboComplemento.SelectedId = 1;
                // Selects tab index 0, the tab for complement id 1.
                tabComplementos.SelectedIndex = 0;
                // Makes the first tab item visible again after OcultarTabs.
                tabComplementos.Items[0].Visibility = System.Windows.Visibility.Visible;

                //Mandar al default la empresa, sucursal y tipo de comprobante                
                cboEmpresa.SelectedId = Principal.DatosConexion.idEmpresa;
                // Creates the record's Empresa with the same id as the combo.
                ComprobanteActual.Empresa = new EmpresaDTO { Id = Principal.DatosConexion.idEmpresa };
                // Reloads sucursales for that empresa; the callback decides whether to continue
                // automatically.
                CambioEmpresa(Principal._datosConexion.idEmpresa, (s, a) => {
                    // With exactly one sucursal, it is selected and the chain continues to the
                    // comprobante type. Otherwise the chain stops, busy is cleared and the user
                    // must pick one.
                    if (cboSucursal.NumeroRegistros == 1) {
                        // Takes the only sucursal in the list.
                        cboSucursal.SelectedId = (int)cboSucursal.ObtenerPrimerId();
                        // Copies the chosen sucursal id onto the record.
                        ComprobanteActual.Sucursal = new SucursalDTO { Id = cboSucursal.SelectedId };
                        // Moves on to choosing the comprobante type.
                        AccionSeleccionComprobante();
                    } else {
                        // Several sucursales: the automatic chain stops here.
                        busy.IsBusy = false;
                        // Sends focus to the sucursal combo so the user can choose.
                        cboSucursal.Foco(50);
                    }
                });
            });


        }


        /// <summary>
        /// Id 25 is the option the alert message describes as another type of retention. It needs a
        /// free-text description, so the box is shown and focused after the alert is closed.
        /// </summary>
        void cboTipoRetencion_ElementoSeleccionado() {
            if (cboTipoRetencion.SelectedId == 25) {
                txtDescripcionRetencion.Visibility = Visibility.Visible;
                CajaAlerta.Mostrar("Cuando indica Otro tipo de retenciones, es necesario indicar la descripción de la retención.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (ss, aa) => { txtDescripcionRetencion.Foco(); });
            } else {
                // Text is cleared before hiding, so a description typed for the previous choice
                // does not stay behind.
                txtDescripcionRetencion.Text = "";
                txtDescripcionRetencion.Visibility = Visibility.Collapsed;
            }
        }

        #region Eventos

        /// <summary>
        /// Opens the generic catalog screen for ConstanciaReceptor tied to cboReceptor, so
        /// receptors can be maintained from the hyperlink.
        /// </summary>
        void cboReceptor_Hipervinculo_onClick(object sender, EventArgs e) {
            ServiciosCatalogoGenerico.MostrarCatalogo(
                typeof(ConstanciaReceptor),
                cboReceptor
                );
        }

        #endregion Eventos

        #region Operaciones
        /// <summary>
        /// Asks for the next folio of the current empresa, sucursal, comprobante and serie, then
        /// searches the record with that folio. The result goes through AsignarResultadoBusqueda,
        /// whose Id 0 branch treats it as new.
        /// </summary>
        void Nuevo() {
            BuscarFolio((ss, aa) => {
                busy.IsBusy = false;
                // BuscarFolio passes the folio itself as the sender, so it is converted back to an
                // integer here.
                int _folio = Convert.ToInt32(ss);
                BuscarRetencion(_folio, (sss, aaa) => { AsignarResultadoBusqueda((Retenciones)sss); });
            });
            // Set after the call is issued. The order relies on the service answering
            // asynchronously, after this line, so the callback's busy = false wins.
            busy.IsBusy = true;
        }
        /// <summary>
        /// Searches by the composite key of empresa, sucursal, comprobante, serie and folio, with 0
        /// as the final argument. The wrapper clears busy and forwards the sender, the found
        /// Retenciones, to the caller's callback with fresh EventArgs.
        /// </summary>
        void BuscarRetencion(int _folio, EventHandler callback = null) {
            EventHandler callbackLocal = new EventHandler((ss, aa) => {
                busy.IsBusy = false;
                if (callback != null) { callback(ss, new EventArgs()); }
            });
            ServiciosRetenciones.BuscarRetencion(
                cboEmpresa.SelectedId
                , cboSucursal.SelectedId
                , cboComprobante.SelectedId
                , cboSerie.SelectedId
                , _folio,
                0,
                callbackLocal);
            // Set after the asynchronous request is issued; callbackLocal clears it.
            busy.IsBusy = true;
        }

        /// <summary>
        /// Unparsable or empty boxes count as 0, because TryParse leaves 0 on failure. For 1000.50
        /// and 200 the retained box shows "1,200.50" with the current culture's separators.
        /// Calcular then parses that text back, which works because decimal.TryParse accepts
        /// thousands separators.
        /// </summary>
        void CalcularDividendos() {
            decimal _montISRAcredRetMexico = 0, _montISRAcredRetExtranjero = 0, total = 0;
            decimal.TryParse(txtMontISRAcredRetMexico.Text, out _montISRAcredRetMexico);
            decimal.TryParse(txtMontISRAcredRetExtranjero.Text, out _montISRAcredRetExtranjero);
            total = _montISRAcredRetMexico + _montISRAcredRetExtranjero;
            txtmontoRet.Text = total.ToString("#,##0.00");
            Calcular();
        }
        /// <summary>
        /// For the share-sale complement the retained amount is the value typed in txtEARetencion,
        /// copied formatted into txtmontoRet before Calcular copies it into the totals.
        /// </summary>
        void CalcularEnajenacionAcciones() {
            decimal _ganancia = 0, _perdida = 0, _EARetencion = 0, total = 0;
            decimal.TryParse(txtGanancia.Text, out _ganancia);
            decimal.TryParse(txtPerdida.Text, out _perdida);
            decimal.TryParse(txtEARetencion.Text, out _EARetencion);
            total = _ganancia + _perdida;
            txtmontoRet.Text = _EARetencion.ToString("#,##0.00");
            Calcular();
        }
        /// <summary>
        /// Without a complement, the retained amount is the single box's value; an empty box gives
        /// 0.00.
        /// </summary>
        void CalcularSinComplemento() {
            decimal _SinComplementoRetencion = 0, _EARetencion = 0, total = 0;
            decimal.TryParse(txtSinComplementoRetencion.Text, out _SinComplementoRetencion);
            total = _SinComplementoRetencion + _EARetencion;
            txtmontoRet.Text = total.ToString("#,##0.00");
            Calcular();
        }

        //Imprimir
        void Imprimir() {
            // Printing needs a record stored on the server. A record with Id 0 is ignored.
            if (ComprobanteActual.Id == 0) { return; }
            ServiciosRetenciones.Imprimir(ComprobanteActual.Id, null);
        }
        /// <summary>
        /// Collapses every tab, then shows only the tab for the chosen complement. Id 1 gives index
        /// 0, 2 gives 1 and 3 gives 2, while 99 always takes the last tab. With four tabs, 99 gives
        /// index 3. Id 0 leaves every tab hidden. Any other id must stay within the tab count, or
        /// the index lookup fails.
        /// </summary>
        void CambioComplemento(bool mandarFoco = false) {
            OcultarTabs();
            //Mostrar los complementos seleccionados
            if (cboComplemento.SelectedId > 0) {
                //El numero de tab es el objId de los complementos
                int tabId = cboComplemento.SelectedId - 1;
                // The "no complement" option does not follow the id-minus-one rule.
                if (cboComplemento.SelectedId == 99) {
                    //Tab de sin complemento (tab ulitma)
                    tabId = tabComplementos.Items.Count - 1;
                }
                // Selects the tab for the chosen complement.
                tabComplementos.SelectedIndex = tabId;
                // Both the TabItem and its Grid content must be made visible, because OcultarTabs
                // collapses both.
                TabItem tab = (TabItem)tabComplementos.Items[tabId];
                // Makes the tab item itself visible.
                tab.Visibility = Visibility.Visible;
                ((Grid)tab.Content).Visibility = Visibility.Visible;
            }
            // Rebuilds keyboard navigation for the shown complement, focusing into it only when
            // requested.
            AsignarNavegacionComplementos(mandarFoco);
        }
        #endregion Operaciones

        #region AdministradorPersistencia
        /// <summary>
        /// Metodos para Administrador de persistencia control
        /// </summary>
        void InicializarAP() {
            // ctrlAP shares the page's busy indicator. It is told the entity and list types, and
            // "Clave" is the key property, which is why every folio path writes
            // ComprobanteActual.Clave. Controls are given by name as strings ("txtNumero"), so
            // renaming that control in XAML must be mirrored here.
            ctrlAP.Busy = busy;
            ctrlAP.TipoEntidad = typeof(Retenciones);
            ctrlAP.TipoEntidadLista = typeof(ListaRetenciones);
            ctrlAP.ControlFoco = "txtNumero";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ControlClave = "txtNumero";
            ctrlAP.ResultadoClaveSiguiente += new EventHandler((s, a) => { });
            // Searches started from ctrlAP reuse the same loading path as the folio search.
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) => { });
            // The actual save request is sent from AntesGrabarEntidad through
            // ServiciosRetenciones, after ValidarAntesGrabar succeeds.
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);
        }
        void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e) { }
        /// <summary>
        /// ctrlAP passes the found entity as the sender.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e) { AsignarResultadoBusqueda((Retenciones)sender); }
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e) { AntesGrabarEntidad(); }

        /// <summary>
        /// Loads a found or saved record into the form; null is ignored. The steps are ordered so
        /// each combo is reloaded before its SelectedId is set. Empresa reloads sucursales, then
        /// sucursal reloads series for empresa, sucursal and tipo. Only then is the serie selected
        /// and the record swapped in.
        /// </summary>
        void AsignarResultadoBusqueda(Retenciones ret) {
            if (ret != null) {
                // The empresa must be set first, since the sucursal list is filtered by it.
                cboEmpresa.SelectedId = ret.Empresa.Id;
                // Reloads the sucursal list for the record's empresa before choosing its sucursal.
                CambioEmpresa(
                ret.Empresa.Id,
                (s, a) => {
                    // Set only after the sucursal list for this empresa has been loaded.
                    cboSucursal.SelectedId = ret.Sucursal.Id;
                    // Reloads the series with the record's empresa, sucursal and comprobante type;
                    // everything else waits for this callback.
                    CambioSucursal(ret.Empresa.Id,
                                    ret.Sucursal.Id,
                                    ret.TipoComprobanteVenta.Id,
                                    (ss, aa) => {
                                        // End of the loading chain, so busy is cleared here.
                                        busy.IsBusy = false;
                                        // The series list has just been reloaded with this
                                        // record's filter, so the saved serie id can be selected.
                                        cboSerie.SelectedId = ret.SerieFolio.Id;
                                        // Replaced only now, after the combos match, through the
                                        // setter that also updates ctrlAP.
                                        ComprobanteActual = ret;
                                        // Shows the tab of the loaded complement without moving
                                        // focus.
                                        CambioComplemento();
                                        // The time box is filled by hand from FechaExp, as in
                                        // RequestManager_FormComplete.
                                        txtHoraEmision.Text = ret.FechaExp.ToString("HH:mm:ss");
                                        //Si el ID es = 0, es un registro nuevo, mostrar el boton
                                        if (ret.Id == 0) {
                                            // Id 0 means not yet stored: the toolbar is left
                                            // editable and Nuevo is shown.
                                            Pbase.ObtenerBarraBotones().ModificarBarra(true);
                                            ctrlAP.MostrarNuevo();
                                        } else {
                                            // A stored record switches the toolbar with
                                            // ModificarBarra(false) and hides Nuevo.
                                            Pbase.ObtenerBarraBotones().ModificarBarra(false);
                                            // Hides ctrlAP's Nuevo state for a stored record.
                                            ctrlAP.OcultarNuevo();
                                            //Asignar visual
                                            if (ret.Complemento != null) {
                                                //Dividendos
                                                if (ret.Complemento.Dividendos != null) {
                                                    // Each level of the complement may be absent, so
                                                    // every step is checked before reading an id.
                                                    if (ret.Complemento.Dividendos.DividOUtil != null) {
                                                        // The dividend type is only selected when the record
                                                        // has one.
                                                        if (ret.Complemento.Dividendos.DividOUtil.TipoDividendo != null) {
                                                            // Selects the stored dividend type in its combo.
                                                            cboTipoDividendo.SelectedId = ret.Complemento.Dividendos.DividOUtil.TipoDividendo.Id;
                                                        }
                                                        // The company type is only selected when the record
                                                        // has one.
                                                        if (ret.Complemento.Dividendos.DividOUtil.TipoSocDistrDivEnt != null) {
                                                            // Selects the stored company type in its combo.
                                                            cboTipoSocDistrDiv.SelectedId = ret.Complemento.Dividendos.DividOUtil.TipoSocDistrDivEnt.Id;
                                                        }
                                                    }
                                                    // Re-derives txtmontoRet and the totals from the
                                                    // dividend boxes.
                                                    CalcularDividendos();
                                                }
                                                //Enajenacion de Acciones
                                                if (ret.Complemento.EnajenaciondeAcciones != null) {
                                                    // ComprobanteActual is already ret at this point.
                                                    // Its stored total retained is written into the
                                                    // share-sale box, and CalcularEnajenacionAcciones
                                                    // copies it back into txtmontoRet.
                                                    txtEARetencion.Text = ComprobanteActual.Totales.montoTotRet.ToString("#,##0.00");
                                                    // Copies the share-sale retention into txtmontoRet
                                                    // and recomputes the totals.
                                                    CalcularEnajenacionAcciones();
                                                }
                                            }
                                        }
                                        //Mostrar botones de descarga y xml
                                        btnDescargar.Visibility = ret.Id == 0 ? Visibility.Collapsed : Visibility.Visible;
                                        // Download and XML view only make sense for stored
                                        // records.
                                        btnVerXML.Visibility = ret.Id == 0 ? Visibility.Collapsed : Visibility.Visible;
                                    });
                }
                );
            }
        }
        /// <summary>
        /// Runs the save only when ValidarAntesGrabar calls back. FechaExp is the picker's date at
        /// midnight plus the hour text, so "14:05:09" adds 14 h, 5 min and 9 s. The text must have
        /// three colon-separated integers: "14:05" has no third part and stops the save with an
        /// exception. The picker must hold a date, because .Value is read.
        /// </summary>
        void AntesGrabarEntidad() {
            ValidarAntesGrabar((ss, aa) => {
                //Obtener la fecha
                ComprobanteActual.FechaExp = new DateTime(txtFechaEmision.Fecha.Value.Year, txtFechaEmision.Fecha.Value.Month, txtFechaEmision.Fecha.Value.Day);
                // An empty time box falls back to the current time.
                if (string.IsNullOrEmpty(txtHoraEmision.Text)) { txtHoraEmision.Text = DateTime.Now.ToString("HH:mm:ss"); }
                // Each part of "HH:mm:ss" is parsed separately from the split text.
                int h_horas = 0, h_minutos = 0, h_segundos = 0;
                // Hours come from the first part of the split text.
                h_horas = int.Parse(txtHoraEmision.Text.Split(':')[0]);
                // Minutes come from the second part.
                h_minutos = int.Parse(txtHoraEmision.Text.Split(':')[1]);
                // Seconds come from the third part.
                h_segundos = int.Parse(txtHoraEmision.Text.Split(':')[2]);
                // Adds the parsed time to the date.
                ComprobanteActual.FechaExp = ComprobanteActual.FechaExp.AddHours(h_horas).AddMinutes(h_minutos).AddSeconds(h_segundos);
                // On success, r.message carries the saved record as Base64-encoded JSON. It is
                // decoded and loaded back through AsignarResultadoBusqueda, which fills in the new
                // Id and shows the download and XML buttons. On failure the error is shown.
                ServiciosRetenciones.GuardarActualizarRetencion(ComprobanteActual, (gs, ga) => {
                    // The callback's sender is the server's result.
                    ServerResult r = (ServerResult)gs;
                    if (r.success == true) {
                        //Se guadro correctamente
                        Retenciones resultado = (Retenciones)JsonManager.ConvertJsonToObject(typeof(Retenciones), EncryptionHelper.Base64Decode(r.message));
                        AsignarResultadoBusqueda(resultado);
                    } else {
                        // The failure path clears busy before showing the error.
                        busy.IsBusy = false;
                        // When the server returns a file path, the alert uses the Si/Aceptar
                        // button sequence. Choosing Si opens ServerUri plus that path in a browser
                        // window through JavaScript's open.
                        CajaAlerta.Mostrar(r.message, enumTipoAlerta.Error, string.IsNullOrEmpty(r.fileToDownload) ? enumTipoSecuenciaBotones.NoCancelarSiNoAceptar : enumTipoSecuenciaBotones.SiSoloAceptar, (sss, aaa) => {
                            // The chosen button arrives as the sender.
                            enumTipoBotonAlerta opcionSeleccionada = (enumTipoBotonAlerta)sss;
                            if (opcionSeleccionada == enumTipoBotonAlerta.Si) {
                                // Opens the file path returned by the server.
                                HtmlPage.Window.Invoke("open", Tools.ServerUri() + r.fileToDownload);
                            }
                        }, "", "_Aceptar", "_Si", "_No", "Ver XML");
                    }
                });
                // Set after the save request is issued; both result branches lead to it being
                // cleared.
                busy.IsBusy = true;
            });
        }
        /// <summary>
        /// Works in two modes. A stored record (Id &gt; 0) may only be cancelled: a cancellation
        /// date is required, the cancellation dialog is opened, and the save callback is never
        /// called. A new record is checked field by field; the first missing value shows an alert,
        /// focuses the control and stops. Values that pass are written into the record at once,
        /// even when a later check fails.
        /// </summary>
        void ValidarAntesGrabar(EventHandler callback) {
            if (ComprobanteActual.Id > 0) {
                //Es modificacion, Primero Validar solo cancelar
                //Verificar que solo este indicando la fecha de cancelacion
                if (!ComprobanteActual.FechaCancelacion.HasValue) {
                    // The alert says only cancellation is allowed, then focuses the cancellation
                    // date.
                    CajaAlerta.Mostrar("Solo se puede Cancelar el Comprobante!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { txtFechaCancelacion.Foco(); });
                    return;
                }
                //Abrir la pantalla de cancelar
                ConstanciaPagoRetencionCancelacion mensaje;
                // The cancellation dialog collects the reason and the substituting UUID.
                mensaje = new ConstanciaPagoRetencionCancelacion();
                mensaje.CerrarOpcionCancelar += new EventHandler(
                    (ss, aa) => {
                        // The dialog's result is read with dynamic, so the property names are
                        // resolved at run time; a missing property throws there.
                        ComprobanteActual.MotivoCancelacionId = ((dynamic)ss).MotivoCancelacionSATId;
                        ComprobanteActual.MotivoCancelacion = ((dynamic)ss).MotivoCancelacionSATClave;
                        ComprobanteActual.FolioSustitucion = ((dynamic)ss).UUIDSustitucion;
                        // Cancels on the server with the date from the picker and the reason data
                        // copied just above.
                        ServiciosRetenciones.CancelarRetencion(ComprobanteActual.Id, txtFechaCancelacion.Fecha.Value, ComprobanteActual.MotivoCancelacionId, ComprobanteActual.MotivoCancelacion, ComprobanteActual.FolioSustitucion, (s, a) => {
                            busy.IsBusy = false;
                            // A non-empty response is shown to the user as a notice.
                            if (!(string.IsNullOrEmpty(s.ToString()))) {
                                CajaAlerta.Mostrar(s.ToString(), enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar);
                            }
                        });
                        // Set after the cancellation request is issued; its callback clears it.
                        busy.IsBusy = true;
                    }
                );

                // The dialog's close event does the cancelling; the method returns without calling
                // the save callback.
                mensaje.Show();
                // Nothing is saved for a stored record; the save chain ends here.
                return;
            }
            // The folio must parse as an integer; it is then written into both Clave and FolioInt.
            int _folio = 0;
            // A folio that does not parse shows an alert and stops.
            if (!int.TryParse(txtFolio.Text, out _folio)) {
                // Warns that a folio is needed and focuses the folio box.
                CajaAlerta.Mostrar("Debe Indicar un Folio!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { txtFolio.Foco(); });
                return;
            }
            // Clave is the key property ctrlAP was given.
            ComprobanteActual.Clave = _folio;
            // FolioInt holds the same folio as text.
            ComprobanteActual.FolioInt = _folio.ToString();
            //Empresa
            if (cboEmpresa.SelectedId == 0) {
                // An empresa must be chosen.
                CajaAlerta.Mostrar("Debe Indicar una Empresa!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { cboEmpresa.Foco(); });
                return;
            }
            // Empresa is created if the record has none.
            if (ComprobanteActual.Empresa == null) { ComprobanteActual.Empresa = new EmpresaDTO(); }
            // Copies the combo's empresa id onto the record.
            ComprobanteActual.Empresa.Id = cboEmpresa.SelectedId;
            // The issuer's name and RFC are copied from the chosen empresa item's Nombre and Extra
            // fields.
            ComprobanteActual.Emisor.NomDenRazSocE = cboEmpresa.SelectedItem.Nombre;
            // RFC comes from the item's Extra field.
            ComprobanteActual.Emisor.RFCEmisor = cboEmpresa.SelectedItem.Extra;
            //Sucursal
            if (cboSucursal.SelectedId == 0) {
                // A sucursal must be chosen.
                CajaAlerta.Mostrar("Debe Indicar una Sucursal!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { cboSucursal.Foco(); });
                return;
            }
            // Sucursal is created if the record has none.
            if (ComprobanteActual.Sucursal == null) { ComprobanteActual.Sucursal = new SucursalDTO(); }
            // Copies the combo's sucursal id onto the record.
            ComprobanteActual.Sucursal.Id = cboSucursal.SelectedId;
            //Comprobante
            if (cboComprobante.SelectedId == 0) {
                // A comprobante type must be chosen.
                CajaAlerta.Mostrar("Debe Indicar un Comprobante!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { cboComprobante.Foco(); });
                return;
            }
            // The comprobante type is created if the record has none.
            if (ComprobanteActual.TipoComprobanteVenta == null) { ComprobanteActual.TipoComprobanteVenta = new TipoComprobanteVenta(); }
            // Copies the combo's comprobante id onto the record.
            ComprobanteActual.TipoComprobanteVenta.Id = cboComprobante.SelectedId;
            //Serie
            if (cboSerie.SelectedId == 0) {
                // A serie must be chosen.
                CajaAlerta.Mostrar("Debe Indicar una Serie!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { cboSerie.Foco(); });
                return;
            }
            // SerieFolio is created if the record has none.
            if (ComprobanteActual.SerieFolio == null) { ComprobanteActual.SerieFolio = new SerieFolioDocumentoDTO(); }
            // Copies the combo's serie id onto the record.
            ComprobanteActual.SerieFolio.Id = cboSerie.SelectedId;
            // The serie is stored as the combo's display text as well as its id.
            ComprobanteActual.Serie = cboSerie.Text;
            //Ejercicio
            int _ejercicio = 0;
            // Ejercicio must parse as an integer; the parsed value is not written to the record
            // here.
            if (!int.TryParse(txtEjercicio.Text, out _ejercicio)) {
                // Warns that an ejercicio is needed and focuses that box.
                CajaAlerta.Mostrar("Debe Indicar un Ejercicio!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { txtEjercicio.Foco(); });
                return;
            }
            //Cboo
            if (cboInicio.SelectedId == 0) {
                // Start and end months are both required.
                CajaAlerta.Mostrar("Debe Indicar un Mes Inicio!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { cboInicio.Foco(); });
                // Stops at a missing start month.
                return;
            }
            // The end month is checked separately.
            if (cboFin.SelectedId == 0) {
                // Warns that an end month is needed and focuses that combo.
                CajaAlerta.Mostrar("Debe Indicar un Mes Fin!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { cboFin.Foco(); });
                return;
            }
            //Tipo de Retencion
            if (cboTipoRetencion.SelectedId == 0) {
                // A retention type must be chosen.
                CajaAlerta.Mostrar("Debe Indicar un Tipo de Retención!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { cboTipoRetencion.Foco(); });
                return;
            }
            // A new TipoRetencion carrying only the id is assigned each time; the code comes from
            // the selected item's Clave.
            ComprobanteActual.TipoRetencion = new TipoRetencion { Id = cboTipoRetencion.SelectedId };
            // CveRetenc holds the retention type's code.
            ComprobanteActual.CveRetenc = cboTipoRetencion.SelectedItem.Clave;
            //Receptor
            if (cboReceptor.SelectedId == 0) {
                // Only the combo is checked here. ComprobanteActual.Receptor is filled
                // asynchronously by the combo's selection handler.
                CajaAlerta.Mostrar("Debe Indicar un Receptor!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { cboReceptor.Foco(); });
                return;
            }
            // Only complements 2 and 3 have extra checks; 1, 99 and any other id go straight on to
            // the payment-type check.
            switch (cboComplemento.SelectedId) {
                // Case 2 is the dividends complement.
                case 2:
                    //Dividendos
                    if (cboTipoDividendo.SelectedId == 0) {
                        // Warns that a dividend type is needed.
                        CajaAlerta.Mostrar("Debe Indicar un Tipo de Dividendo!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { cboTipoDividendo.Foco(); });
                        // Stops at a missing dividend type.
                        return;
                    }
                    // The company type is also required for dividends.
                    if (cboTipoSocDistrDiv.SelectedId == 0) {
                        // Warns that a company type is needed.
                        CajaAlerta.Mostrar("Debe Indicar un Tipo de Sociedad!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { cboTipoSocDistrDiv.Foco(); });
                        // Stops at a missing company type.
                        return;
                    }
                    // Unparsable dividend amounts are stored as 0.
                    decimal _montISRAcredRetMexico = 0;
                    // Foreign withheld amount, stored as 0 if unparsable.
                    decimal _montISRAcredRetExtranjero = 0;
                    // Parses the Mexican withheld amount.
                    decimal.TryParse(txtMontISRAcredRetMexico.Text, out _montISRAcredRetMexico);
                    // Parses the foreign withheld amount.
                    decimal.TryParse(txtMontISRAcredRetExtranjero.Text, out _montISRAcredRetExtranjero);
                    // Creates the dividends node if the record has none.
                    if (ComprobanteActual.Complemento.Dividendos == null) { ComprobanteActual.Complemento.Dividendos = new RetencionDividendos(); }
                    // Combos store their code (Clave), not the id, in the dividend fields.
                    ComprobanteActual.Complemento.Dividendos.DividOUtil.CveTipDivOUtil = cboTipoDividendo.SelectedItem.Clave;
                    // Stores the Mexican withheld amount.
                    ComprobanteActual.Complemento.Dividendos.DividOUtil.MontISRAcredRetMexico = _montISRAcredRetMexico;
                    // Stores the foreign withheld amount.
                    ComprobanteActual.Complemento.Dividendos.DividOUtil.MontISRAcredRetExtranjero = _montISRAcredRetExtranjero;
                    // Stores the company type's code.
                    ComprobanteActual.Complemento.Dividendos.DividOUtil.TipoSocDistrDiv = cboTipoSocDistrDiv.SelectedItem.Clave;
                    // Dividend checks are done.
                    break;
                // Case 3 is the share-sale complement.
                case 3:
                    // Creates the missing complement nodes before writing into them.
                    if (ComprobanteActual.Complemento == null) { ComprobanteActual.Complemento = new RetencionComplemento(); }
                    // Creates the share-sale node if missing.
                    if (ComprobanteActual.Complemento.EnajenaciondeAcciones == null) { ComprobanteActual.Complemento.EnajenaciondeAcciones = new RetencionEnajenaciondeAcciones(); }
                    // An empty contract shows the box's own help text as the warning.
                    if (string.IsNullOrEmpty(txtContratoIntermediacion.Text)) {
                        // Warns with the contract box's help text and focuses it.
                        CajaAlerta.Mostrar(txtContratoIntermediacion.TextoAyuda, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { txtContratoIntermediacion.Foco(); });
                        // Stops at an empty contract.
                        return;
                    }
                    // Stores the intermediation contract.
                    ComprobanteActual.Complemento.EnajenaciondeAcciones.ContratoIntermediacion = txtContratoIntermediacion.Text;
                    // Gain, parsed as 0 if unparsable.
                    decimal _ganancia = 0;
                    // Loss, parsed as 0 if unparsable.
                    decimal _perdida = 0;
                    // Parses the gain.
                    decimal.TryParse(txtGanancia.Text, out _ganancia);
                    // Parses the loss.
                    decimal.TryParse(txtPerdida.Text, out _perdida);
                    // Both are compared after rounding to two decimals, so 0.004 counts as zero.
                    // At least one must be non-zero; 0 and 15.50 passes.
                    if (_ganancia.ToString("0.00") == "0.00" && _perdida.ToString("0.00") == "0.00") {
                        // Warns that a gain or loss is needed and focuses the gain box.
                        CajaAlerta.Mostrar("Debe Indicar una Perdida o Ganancia", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { txtGanancia.Foco(); });
                        // Stops when both are zero.
                        return;
                    }
                    // Stores the gain.
                    ComprobanteActual.Complemento.EnajenaciondeAcciones.Ganancia = _ganancia;
                    // Stores the loss.
                    ComprobanteActual.Complemento.EnajenaciondeAcciones.Perdida = _perdida;
                    // Share-sale checks are done.
                    break;
            }
            //Mandar totales
            if (cboTipoPagoRet.SelectedId == 0) {
                // A retention payment type is required, because Calcular copies its text into the
                // totals.
                CajaAlerta.Mostrar("Debe Indicar un Tipo Pago Retención!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.NoCancelarSiNoAceptar, (s, a) => { cboTipoPagoRet.Foco(); });
                // Stops at a missing payment type.
                return;
            }
            // Refreshes the totals from the boxes just before saving. Amounts typed in a box that
            // never lost focus are still included.
            Calcular();
            // Every check passed, so the save proceeds.
            callback(null, new EventArgs());
        }
        /// <summary>
        /// Copies the amount boxes into the record's totals. With 1000 taxed and 250 exempt, the
        /// operation total and the retention base are both 1,250.00. The retained total is read
        /// back from txtmontoRet, which the complement calculators fill. Impuesto stays null unless
        /// a tax type is chosen.
        /// </summary>
        void Calcular() {
            // Every amount defaults to 0.
            decimal _montoTotGrav = 0, _montoTotExent = 0, _montoTotOperacion = 0, _montoTotRet = 0;
            // An unparsable taxed amount counts as 0.
            decimal.TryParse(txtmontoTotGrav.Text, out _montoTotGrav);
            // An unparsable exempt amount counts as 0.
            decimal.TryParse(txtmontoTotExent.Text, out _montoTotExent);
            // The operation total is taxed plus exempt.
            _montoTotOperacion = _montoTotGrav + _montoTotExent;
            // Shows the operation total in the same two-decimal format.
            txtmontoTotOperacion.Text = _montoTotOperacion.ToString("#,##0.00");
            // Reads back the retained amount set by the complement calculators.
            decimal.TryParse(txtmontoRet.Text, out _montoTotRet);
            // Copies the taxed amount into the totals.
            ComprobanteActual.Totales.montoTotGrav = _montoTotGrav;
            // Copies the exempt amount into the totals.
            ComprobanteActual.Totales.montoTotExent = _montoTotExent;
            // Copies the retained amount into the totals.
            ComprobanteActual.Totales.montoTotRet = _montoTotRet;
            // Copies the operation total into the totals.
            ComprobanteActual.Totales.montoTotOperacion = _montoTotOperacion;
            // Reset first, so clearing the tax-type combo also clears the stored tax.
            ComprobanteActual.Totales.ImpRetenidos.Impuesto = null;
            // The tax is only set when a tax type is chosen.
            if (cboTipoImpuesto.SelectedId > 0) {
                // Stores the tax type's display text.
                ComprobanteActual.Totales.ImpRetenidos.Impuesto = cboTipoImpuesto.Text;
            }
            // The withheld amount equals the retained total.
            ComprobanteActual.Totales.ImpRetenidos.montoRet = _montoTotRet;
            // The payment type is stored as the combo's display text.
            ComprobanteActual.Totales.ImpRetenidos.TipoPagoRet = cboTipoPagoRet.Text;
            // The base is recomputed from taxed plus exempt, the same sum as the operation total.
            ComprobanteActual.Totales.ImpRetenidos.BaseRet = _montoTotGrav + _montoTotExent;
        }
        /// <summary>
        /// Reloads sucursales with a filter expression built from the empresa id, for example
        /// "entidad.Empresa.Id = 7". The optional callback runs after the reload finishes.
        /// </summary>
        void CambioEmpresa(int idEmpresa, EventHandler callback = null) {
            // The callback runs only after the list has been reloaded.
            cboSucursal.Recargar(
                "entidad.Empresa.Id = " + idEmpresa,
                (s, a) => { if (callback != null) { callback(null, new EventArgs()); } },
                null,
                "0");
        }
        /// <summary>
        /// Reloads series with all three ids. For ids 1, 2 and 3 the filter is
        /// "entidad.Empresa.Id=1 and entidad.Sucursal.Id=2 and entidad.TipoComprobante.Id=3".
        /// Callers select a serie only inside the callback, after the list is loaded.
        /// </summary>
        void CambioSucursal(int idEmpresa, int idSucursal, int idTipoComprobante, EventHandler callback = null) {
            // The callback runs only after the series list has been reloaded.
            cboSerie.Recargar(
                string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}", idEmpresa, idSucursal, idTipoComprobante),
                (s, a) => { if (callback != null) { callback(null, new EventArgs()); } },
                null,
                "0");
        }
        void CargarCombos() {
        }
        /// <summary>
        /// Links the previous and next controls inside the shown complement tab; the dividends
        /// chain ends at the tax-type combo. When focus is requested, it is set through a one-shot
        /// timer instead of immediately. Complements without a case get neither navigation nor
        /// focus.
        /// </summary>
        void AsignarNavegacionComplementos(bool mandarFoco = false) {
            // Stays null unless focus was requested for a complement with a case.
            ControlBase _ctr = null;
            //Identificar cual complemento esta seleccionado
            switch (cboComplemento.SelectedId) {
                case 2:
                    // The dividend fields are chained in order: dividend type, Mexican amount,
                    // foreign amount, company type, tax type.
                    cboTipoDividendo.ControlAnterior = cboComplemento;
                    // Dividend type steps forward to the Mexican amount.
                    cboTipoDividendo.ControlSiguiente = txtMontISRAcredRetMexico;
                    // The Mexican amount steps back to the dividend type.
                    txtMontISRAcredRetMexico.ControlAnterior = cboTipoDividendo;
                    // The Mexican amount steps forward to the foreign amount.
                    txtMontISRAcredRetMexico.ControlSiguiente = txtMontISRAcredRetExtranjero;
                    // The foreign amount steps back to the Mexican amount.
                    txtMontISRAcredRetExtranjero.ControlAnterior = txtMontISRAcredRetMexico;
                    // The foreign amount steps forward to the company type.
                    txtMontISRAcredRetExtranjero.ControlSiguiente = cboTipoSocDistrDiv;
                    // The company type steps back to the foreign amount.
                    cboTipoSocDistrDiv.ControlAnterior = txtMontISRAcredRetExtranjero;
                    // The company type steps forward to the tax type.
                    cboTipoSocDistrDiv.ControlSiguiente = cboTipoImpuesto;
                    // The tax type steps back to the company type.
                    cboTipoImpuesto.ControlAnterior = cboTipoSocDistrDiv;
                    // Focus target for dividends, only when requested.
                    if (mandarFoco) {
                        // Focus goes to the dividend type.
                        _ctr = cboTipoDividendo;
                    }
                    // Dividends navigation is done.
                    break;
                case 3:
                    // For share sales, only the contract's back link and the retention box's
                    // forward link are set.
                    txtContratoIntermediacion.ControlAnterior = cboComplemento;
                    // Focus target for share sales, only when requested.
                    if (mandarFoco) {
                        // Focus goes to the contract box.
                        _ctr = txtContratoIntermediacion;
                    }
                    // The share-sale retention box steps forward to the tax type.
                    txtEARetencion.ControlSiguiente = cboTipoImpuesto;
                    // Share-sale navigation is done.
                    break;
                // Case 99 is the no-complement option; it only sets a focus target.
                case 99:
                    // Focus target for no complement, only when requested.
                    if (mandarFoco) {
                        // Focus goes to the single retention box.
                        _ctr = txtSinComplementoRetencion;
                    }
                    // No-complement handling is done.
                    break;
            }
            // Focus is only moved when a target was set.
            if (_ctr != null) {
                // Focus is moved through a one-shot timer rather than at once.
                Tools.TimerUnaSolaVez(100, (s, a) => { _ctr.Focus(); });
            }

        }
        /// <summary>
        /// Acts on how many comprobante types the combo holds. With none, busy is cleared and an
        /// alert offers to open the configuration screen. With one, it is selected and its series
        /// are loaded. With several, busy is cleared and focus goes to the combo.
        /// </summary>
        void AccionSeleccionComprobante() {
            // No comprobante types: the automatic chain stops here.
            if (cboComprobante.NumeroRegistros == 0) {
                // Clears busy before showing the alert.
                busy.IsBusy = false;
                // Label of the configure button.
                string mensajeAlerta = " Configurar ";
                // Label of the cancel button.
                string mensajeCancelarAlerta = " Cancelar ";
                // The alert offers configure and cancel buttons.
                CajaAlerta.Mostrar("No se encontraron Tipo de Comprobantes para Constancia de Pagos y Retenciones, favor de configurar.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.CancelarSiNoAceptar, (ss, aa) => {
                    // The chosen button arrives as the sender.
                    enumTipoBotonAlerta opcionSeleccionada = (enumTipoBotonAlerta)ss;
                    //Detectar si se seleccion si (opci1)
                    if (opcionSeleccionada.Equals(enumTipoBotonAlerta.Opci1)) {
                        // Opens the sales comprobante types screen.
                        Principal.AbrirPantalla("Tipos de Comprobantes de VENTAS");
                    }
                }, "", "_Aceptar", mensajeAlerta, mensajeCancelarAlerta);
                // Nothing more to do without comprobante types.
                return;
            } else {
                // Exactly one comprobante type: it is selected automatically.
                if (cboComprobante.NumeroRegistros == 1) {
                    // Takes the only comprobante type in the list.
                    cboComprobante.SelectedId = (int)cboComprobante.ObtenerPrimerId();
                    // Copies its id onto the record so validation and searches agree with the
                    // combo.
                    ComprobanteActual.TipoComprobanteVenta = new SuperADMINISTRADOR.UI.Core.TipoComprobanteVenta { Id = cboComprobante.SelectedId };
                    // Continues to load the series; the callback clears busy.
                    CargarSeries((s, a) => { busy.IsBusy = false; });
                } else if (cboComprobante.NumeroRegistros > 1) {
                    // Several comprobante types: busy is cleared so the user can choose.
                    busy.IsBusy = false;
                    //Mandar Foco al cboComprobante
                    cboComprobante.Foco(40);
                }
            }
        }
        /// <summary>
        /// Collapses every tab item and its content; each tab's Content must be a Grid, or the cast
        /// fails.
        /// </summary>
        void OcultarTabs() {
            // Walks every tab item.
            foreach (TabItem item in tabComplementos.Items) {
                // Hides the tab item itself.
                item.Visibility = Visibility.Collapsed;
                ((Grid)item.Content).Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Reloads the series for the current empresa, sucursal and comprobante. cb is called in
        /// every outcome. With no series an alert offers the configuration screen. With one series
        /// it is selected, cb runs, and the next folio is fetched, moving focus to the retention
        /// type. With several series, focus goes to the serie combo.
        /// </summary>
        void CargarSeries(EventHandler cb = null) {
            // Turned on before the reload; each branch below turns it off.
            busy.IsBusy = true;
            // Everything below runs after the series list has been reloaded.
            CambioSucursal(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, (se, ar) => {
                // No series: an alert is shown.
                if (cboSerie.NumeroRegistros == 0) {
                    // Clears busy before the alert.
                    busy.IsBusy = false;
                    // Label of the configure button.
                    string mensajeAlerta = " Configurar ";
                    // Label of the cancel button.
                    string mensajeCancelarAlerta = " Cancelar ";
                    // The alert offers configure and cancel buttons.
                    CajaAlerta.Mostrar("No se encontraron Series para Constancia de Pagos y Retenciones, favor de configurar.", enumTipoAlerta.Aviso, enumTipoSecuenciaBotones.CancelarSiNoAceptar, (ss, aa) => {
                        // The chosen button arrives as the sender.
                        enumTipoBotonAlerta opcionSeleccionada = (enumTipoBotonAlerta)ss;
                        //Detectar si se seleccion si (opci1)
                        if (opcionSeleccionada.Equals(enumTipoBotonAlerta.Opci1)) {
                            // Opens the sales series and folios screen.
                            Principal.AbrirPantalla("Series y Folios de Comprobantes de VENTAS");
                        }
                    }, "", "_Aceptar", mensajeAlerta, mensajeCancelarAlerta);
                    // cb still runs in this branch, so callers always clear busy.
                    if (cb != null) { cb(null, new EventArgs()); }
                } else {
                    // Exactly one series: it is selected automatically.
                    if (cboSerie.NumeroRegistros == 1) {
                        // Clears busy for the single-series branch.
                        busy.IsBusy = false;
                        // Takes the only series in the list.
                        cboSerie.SelectedId = (int)cboSerie.ObtenerPrimerId();
                        // Copies the serie id onto the record.
                        ComprobanteActual.SerieFolio = new SerieFolioDocumentoDTO { Id = cboSerie.SelectedId };
                        // Here cb runs before the folio request has answered.
                        if (cb != null) { cb(null, new EventArgs()); }
                        // Fetches the next folio, then moves focus to the retention type.
                        BuscarFolio((ss, aa) => { busy.IsBusy = false; cboTipoRetencion.Foco(); });
                    } else {
                        // Several series: busy is cleared so the user can choose.
                        busy.IsBusy = false;
                        // Sends focus to the serie combo.
                        cboSerie.Foco(50);
                        // cb also runs in this branch.
                        if (cb != null) { cb(null, new EventArgs()); }
                    }
                }
            });
        }
        /// <summary>
        /// Gets the next folio for the four combo ids and writes it to Clave, FolioInt and the
        /// folio box. The folio is then passed to cb as the sender, which Nuevo converts back to an
        /// integer.
        /// </summary>
        void BuscarFolio(EventHandler cb) {
            // Asks the service for the next folio of this empresa, sucursal, comprobante and
            // serie.
            ServiciosRetenciones.ObtenerSiguienteFolioRetencion(
                cboEmpresa.SelectedId
                , cboSucursal.SelectedId
                , cboComprobante.SelectedId
                , cboSerie.SelectedId
                , (s, a) => {
                    // Clears busy as soon as the answer arrives.
                    busy.IsBusy = false;
                    //Colocar en el Folio
                    int _folio = Convert.ToInt32(s);
                    // Clave is the key property ctrlAP was given.
                    ComprobanteActual.Clave = _folio;
                    // FolioInt holds the same folio as text.
                    ComprobanteActual.FolioInt = _folio.ToString();
                    // Shows the folio in its box.
                    txtFolio.Text = _folio.ToString();
                    // Passes the folio on to the caller as the sender.
                    if (cb != null) { cb(_folio, new EventArgs()); }
                }
                );
            // Set after the asynchronous request is issued; the callback clears it.
            busy.IsBusy = true;
        }
        /// <summary>
        /// Adds an entry to a combo, creating the list if the combo has none. ClaveNombre joins
        /// code and name with a space, so "A1" and "Uno" become "A1 Uno". An ItemsSource of any
        /// other type makes the cast fail.
        /// </summary>
        void AgregarItemCombo(ComboText cbo, int id, string clave, string nombre) {
            // The list is created only when the combo has none.
            if (cbo.ItemsSource == null) {
                // A new empty list becomes the combo's source.
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = clave, Nombre = nombre, ClaveNombre = String.Format("{0} {1}", clave, nombre) });
        }
        /// <summary>
        /// Starts at the last tab and hands over to TabsCompleteDetail, which steps the selection
        /// down one tab at a time until none is selected, then calls the callback.
        /// </summary>
        void TabsComplete(EventHandler callback) {
            // The walk starts at the last tab.
            tabComplementos.SelectedIndex = tabComplementos.Items.Count - 1;
            // Hands over to the stepping method.
            TabsCompleteDetail(callback);
        }
        /// <summary>
        /// Each one-shot timer tick lowers SelectedIndex by one and recurses. With three tabs the
        /// selection goes 2, 1, 0, then -1, after three timer waits, and then the callback runs.
        /// </summary>
        void TabsCompleteDetail(EventHandler callback) {
            // The walk continues while a tab is still selected.
            if (tabComplementos.SelectedIndex != -1) {
                // Lowers the selection by one and calls itself again after the timer.
                Tools.TimerUnaSolaVez(100, (s, a) => { tabComplementos.SelectedIndex = tabComplementos.SelectedIndex - 1; TabsCompleteDetail(callback); });
            } else {
                //Callback
                callback(null, new EventArgs());
            }
        }
        #endregion Operaciones

    }
}
