/*
 * Edits a sales voucher type record (TipoComprobanteVenta): the window shows, hides, enables or
 * disables groups of controls according to the selected voucher kind, and keeps the company,
 * branch and series combos for invoice and remission in step. InicializarAP connects the form to
 * Pmanager. A search result binds the entity to LayoutRoot_Fuente and restores its combos, and the
 * save path copies the chosen series text into the entity before saving. Combo reloads are
 * asynchronous, so any follow-up selection runs in a callback once the reload finishes. Hyperlink
 * handlers on the combos open the related catalog screens through the Principal ancestor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class TiposComprobantesVentas : PaginaBase
    {
        /// <param name="tipo">1 Factura, 2-Nota de Credio, 3-Devolucion (Del tipo de la Venta), 5-Remision, 10-Remision Devolucion, 23-INGRESO AUTMATICO (Se recomienda que no aparesca, ya que se maneja como Factura Venta en Devoluciones), 24-EGRESO AUTOMATICO (se manejo sin uso, ya que se utilizan en el concento de los tipos), 58-Efecto Cancelacion de Cuentas por Cobrar, 91-Constancia de Retiro</param>
        public TiposComprobantesVentas(int tipo)
        {
            // InitializeComponent must run first because InicializarAP and the subscriptions below
            // use controls such as busy_tipos_comprobantes_ventas, which exist only after the XAML
            // is loaded.
            InitializeComponent();
            InicializarAP();
            // Events of the parent page are wired in the Loaded handler, because the PaginaBase
            // property finds that page as an ancestor of this control.
            Loaded += new RoutedEventHandler(TiposComprobantesVentas_Loaded);
            _loaded = false;

            // Each company combo reloads only its own branch combo, so the invoice and remission
            // data stay independent.
            cboEfectoSAT.ElementoSeleccionado += new EventHandler(cboEfectoSAT_ElementoSeleccionado);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            cboEmpresaRemision.ElementoSeleccionado += new EventHandler(cboEmpresaRemision_ElementoSeleccionado);

            // Choosing a voucher reloads the series combo, filtered by the company and branch
            // currently selected for that same block.
            cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);
            cboComprobanteRemision.ElementoSeleccionado += new EventHandler(cboComprobanteRemision_ElementoSeleccionado);

            txtFechasyComentarios.Aceptar_Click += new EventHandler(txtFechasyComentarios_Aceptar_Click);
            txtFechasyComentarios.AntesAbrirCaptura += new EventHandler(txtFechasyComentarios_AntesAbrirCaptura);

            // Applies the layout rules for the chosen voucher kind. Pmanager_ResultadoBusqueda
            // repeats the same rules when a record is loaded, so a change here is usually needed
            // there as well.
            cboComprobanteTipo.ElementoSeleccionado += delegate(object s, EventArgs a)
            {
                // cg.Clave is a string and is parsed on every comparison below, so a key that is
                // not numeric throws FormatException.
                VelleLio.Silverlight.Controls.Core.ConsultaGenerica cg = (VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cboComprobanteTipo.SelectedItem;
                /// DESACTIVAR CONTROLES CUANDO YA EXISTAN CUENTAS DE CARGOS Y ABONOS PARA NO CONFUNDIR AL USUARIO
                cboCuentaxCobrar.IsEnabled = cboConceptoCuentaxCobrar.IsEnabled = cboContraMovimientosdeCxC.IsEnabled = comboText1.IsEnabled = cboCuentaAnticiposCliente.IsEnabled = cboConceptoAnticiposCliente.IsEnabled = cboContraMovtosCuentasxCobrar.IsEnabled = cboTipoPoliza.IsEnabled = true;
                // Cancellation and validity hours apply only to kinds 5 and 10. Every other kind
                // hides both controls.
                if (int.Parse(cg.Clave) == 5 || int.Parse(cg.Clave) == 10) /// REMISION O REMISION DEVOLUCION
                {
                    chkCancelar.Visibility = txtHorasVigencia.Visibility = Visibility.Visible;
                }
                else { chkCancelar.Visibility = txtHorasVigencia.Visibility = Visibility.Collapsed; }
                // Kind 58 disables the inventory and receivables groups. This line also re-enables
                // them for every other kind, so the later blocks for 91 and for 23/24/93 must run
                // after it to win.
                cboContraCuentaInventario.IsEnabled = cboConceptoContraCuentaInventario.IsEnabled = cboCuentaInventario.IsEnabled = cboConceptoInventario.IsEnabled = cboCuentaxCobrar.IsEnabled = cboConceptoCuentaxCobrar.IsEnabled = cboContraMovimientosdeCxC.IsEnabled = comboText1.IsEnabled = cboCuentaAnticiposCliente.IsEnabled = cboConceptoAnticiposCliente.IsEnabled = cboContraMovtosCuentasxCobrar.IsEnabled = !(int.Parse(cg.Clave) == 58);
                // Runs after the previous line, so the constancy kind ends up with those controls
                // disabled and cleared, whatever that line set.
                if (int.Parse(cg.Clave) == 91) DesactivarControlesConstancia();
                chkNcAfectaImp.Visibility = Visibility.Collapsed;

                if (int.Parse(cg.Clave) != 50) //// 50 - NOTA DE CREDITO ESPECIAL CONCEPTO CXC
                {
                    chkNcAfectaImp.Visibility = Visibility.Collapsed;
                }

                // For kinds 23, 24 and 93 the receivables and policy-type controls are turned off
                // again after the general enable above.
                if (int.Parse(cg.Clave) == 23 || int.Parse(cg.Clave) == 24 || int.Parse(cg.Clave) == 93) ////Para Ingreso Automatico y Egreso Automatico y NOTA DE CREDITO SIN AFECTAR
                {
                    cboCuentaxCobrar.IsEnabled = cboConceptoCuentaxCobrar.IsEnabled = cboContraMovimientosdeCxC.IsEnabled = comboText1.IsEnabled = cboCuentaAnticiposCliente.IsEnabled = cboConceptoAnticiposCliente.IsEnabled = cboContraMovtosCuentasxCobrar.IsEnabled = cboTipoPoliza.IsEnabled = false;
                }
            };

            // These controls start hidden. No code shown in this class makes them visible again.
            chkDatosVehiculoObligatorio.Visibility = Visibility.Collapsed; //// se mostraran solicitando este dato en TRASPASOS O CARTA CIRCULACION PARA MOTOS EN ESPECIFICO
            chkGeneraCarteraCargoExtra.Visibility = Visibility.Collapsed; /// solo se solicitara dependiendo del tipo empresa
            chkNcAfectaImp.Visibility = Visibility.Collapsed;
            chkDatosBancariosProveedor.Visibility = Visibility.Collapsed;
            txtTiposEnEmisionParaCargar.Visibility = Visibility.Collapsed;
        }

        void cboEfectoSAT_ElementoSeleccionado(object sender, EventArgs e)
        {
        }

        void TiposComprobantesVentas_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can be raised more than once, and the flag keeps the handlers from being
            // added twice.
            if (!_loaded)
            {
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                PaginaBase.btnImprimir_onClick += new EventHandler(TipoComprobanteVenta_btnImprimir_onClick);
                cboSegundaContraCuenta.Hipervinculo_onClick += new EventHandler(cboSegundaContraCuenta_Hipervinculo_onClick);
                cboSegundoContraConcepto.Hipervinculo_onClick += new EventHandler(cboSegundoContraConcepto_Hipervinculo_onClick);
                // The help page is set only when an ancestor PaginaBase is found.
                if (PaginaBase != null)
                    PaginaBase.AyudaPagina = "Ayuda02-04Ventas-Tipos-Comprobantes-Ventas.htm";

                _loaded = true;
            }
        }

        void cboEmpresaRemision_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarSucursal(cboSucursalRemision, cboEmpresaRemision.SelectedId, true);
        }

        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarSucursal(cboSucursal, cboEmpresa.SelectedId, true);
        }


        void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Uses the live selections of cboEmpresa and cboSucursal, so the series list follows
            // whatever branch is showing at that moment.
            RecargarSerie(cboSerie, cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId, true);
        }

        void cboComprobanteRemision_ElementoSeleccionado(object sender, EventArgs e)
        {
            RecargarSerie(cboSerieRemision, cboEmpresaRemision.SelectedId, cboSucursalRemision.SelectedId, cboComprobanteRemision.SelectedId, true);
        }

        /// <summary>
        /// Pmanager calls this before saving. It adjusts the bound entity and then starts the save
        /// itself.
        /// </summary>
        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // An empty hours box is stored as 0 rather than left unset.
            if (String.IsNullOrEmpty(this.txtHorasVigencia.Text))
                ((TipoComprobanteVenta)LayoutRoot_Fuente.DataContext).HorasVigencia = 0;

            // The series is stored as the combo's text, and only when a series is really selected
            // (id above 0). Otherwise the entity keeps its previous value.
            if (this.cboSerie.SelectedId > 0)
                ((TipoComprobanteVenta)LayoutRoot_Fuente.DataContext).SerieFactura = this.cboSerie.Text;

            if (this.cboSerieRemision.SelectedId > 0)
                ((TipoComprobanteVenta)LayoutRoot_Fuente.DataContext).SerieRemision = this.cboSerieRemision.Text;

            // Called only after the entity has been adjusted, so the saved record already carries
            // the hours and series values.
            Pmanager.EjecutarGrabar();
        }

        void cboTipoPoliza_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Once the policy-type catalog closes, the combo is reloaded with no filter so new
            // entries appear, and then it takes focus.
            SuperADMINISTRADOR.UI.Servicios.ServiciosTipoPoliza.AbrirCatalogoTipoPoliza(delegate (object s, EventArgs a)
            { cboTipoPoliza.Recargar("", delegate (object ss, EventArgs aa) { cboTipoPoliza.Foco(0); }, null); });
        }

        void txtFechasyComentarios_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Passes the entity's generic information to the editor, or a new empty
            // InformacionGenerica when the entity has none.
            txtFechasyComentarios.EntidadInformacionGenerica = ((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica;
            if (((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica == null) { txtFechasyComentarios.EntidadInformacionGenerica = new InformacionGenerica(); }
            // The editor also gets the page's button bar and this page's Pmanager.
            txtFechasyComentarios.Barra = PaginaBase.ObtenerBarraBotones();
            txtFechasyComentarios.Ap = Pmanager;
        }

        /// <summary>
        /// The editor hands back the edited InformacionGenerica as sender, and it is written into
        /// the bound entity through dynamic binding.
        /// </summary>
        void txtFechasyComentarios_Aceptar_Click(object sender, EventArgs e)
        {
            ((dynamic)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // When the form has finished loading, requests the entity with Clave 0, showing the
            // busy indicator, and then moves focus to the voucher type combo.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_tipos_comprobantes_ventas, delegate (object s, EventArgs a) { cboTipoComprobante.Foco(700); });
        }

        void TipoComprobanteVenta_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Opens the print popup for voucher types with the arguments 1 and null.
            PopupImpresionTiposComprobantesVentas obj = new PopupImpresionTiposComprobantesVentas(1, null);
            obj.Show();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
        }

        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Binds the fetched entity to the form before restoring the combos, so the bindings
            // and the manual selections below refer to the same object.
            Pmanager.TotalRegistros();
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;

            // With no Tipo there are no layout rules to apply, and only the cancellation controls
            // are hidden (see the else branch).
            if (((TipoComprobanteVenta)Pmanager.Entidad).Tipo != null)
            {
                cboCuentaxCobrar.IsEnabled = cboConceptoCuentaxCobrar.IsEnabled = cboContraMovimientosdeCxC.IsEnabled = comboText1.IsEnabled = cboCuentaAnticiposCliente.IsEnabled = cboConceptoAnticiposCliente.IsEnabled = cboContraMovtosCuentasxCobrar.IsEnabled = cboTipoPoliza.IsEnabled = true;
                // Tipo.Clave is compared as a number here, but the rules match those of the type
                // combo handler: 58 disables, 5 and 10 show cancellation, 91 clears, and 23, 24
                // and 93 disable receivables.
                cboContraCuentaInventario.IsEnabled = cboConceptoContraCuentaInventario.IsEnabled = cboCuentaInventario.IsEnabled = cboConceptoInventario.IsEnabled = cboCuentaxCobrar.IsEnabled = cboConceptoCuentaxCobrar.IsEnabled = cboContraMovimientosdeCxC.IsEnabled = comboText1.IsEnabled = cboCuentaAnticiposCliente.IsEnabled = cboConceptoAnticiposCliente.IsEnabled = cboContraMovtosCuentasxCobrar.IsEnabled = !(((TipoComprobanteVenta)Pmanager.Entidad).Tipo.Clave == 58);
                if (((TipoComprobanteVenta)Pmanager.Entidad).Tipo.Clave == 5 || ((TipoComprobanteVenta)Pmanager.Entidad).Tipo.Clave == 10)
                {
                    chkCancelar.Visibility = txtHorasVigencia.Visibility = Visibility.Visible;
                }
                else { chkCancelar.Visibility = txtHorasVigencia.Visibility = Visibility.Collapsed; }
                ////Constancia
                if (((TipoComprobanteVenta)Pmanager.Entidad).Tipo.Clave == 91) DesactivarControlesConstancia();

                if (((TipoComprobanteVenta)Pmanager.Entidad).Tipo.Clave == 23 || ((TipoComprobanteVenta)Pmanager.Entidad).Tipo.Clave == 24 || ((TipoComprobanteVenta)Pmanager.Entidad).Tipo.Clave == 93) ////Para Ingreso Automatico y Egreso Automatico y nota de credito sin afectar 
                {
                    cboCuentaxCobrar.IsEnabled = cboConceptoCuentaxCobrar.IsEnabled = cboContraMovimientosdeCxC.IsEnabled = comboText1.IsEnabled = cboCuentaAnticiposCliente.IsEnabled = cboConceptoAnticiposCliente.IsEnabled = cboContraMovtosCuentasxCobrar.IsEnabled = cboTipoPoliza.IsEnabled = false;
                }
            }
            else { chkCancelar.Visibility = txtHorasVigencia.Visibility = Visibility.Collapsed; }

            // The branch and series data are restored only when an invoicing company is stored. If
            // there is none, both series texts are cleared.
            if (((TipoComprobanteVenta)Pmanager.Entidad).IdEmpresaFactura > 0) /***    DATOS DE LA SERIE DE FACTURACION    ***/
            {
                cboEmpresa.SelectedId = ((TipoComprobanteVenta)Pmanager.Entidad).IdEmpresaFactura;

                // Reloads are given the ids stored in the entity, not the combo values, so they do
                // not depend on each other finishing first. enviarFoco is false so that loading a
                // record does not move the focus.
                if (((TipoComprobanteVenta)Pmanager.Entidad).IdSucursalFactura > 0)
                    RecargarSucursal(cboSucursal, ((TipoComprobanteVenta)Pmanager.Entidad).IdEmpresaFactura, false, delegate(object a, EventArgs s) { cboSucursal.SelectedId = ((TipoComprobanteVenta)Pmanager.Entidad).IdSucursalFactura; });

                // The remission branch is reloaded with IdEmpresaRemision, yet it sits inside the
                // invoicing-company check, so it is skipped when IdEmpresaFactura is 0.
                if (((TipoComprobanteVenta)Pmanager.Entidad).IdSucursalRemision > 0)
                    RecargarSucursal(cboSucursalRemision, ((TipoComprobanteVenta)Pmanager.Entidad).IdEmpresaRemision, false, delegate(object a, EventArgs s) { cboSucursalRemision.SelectedId = ((TipoComprobanteVenta)Pmanager.Entidad).IdSucursalRemision; });

                // The callback selects by Clave after RecargarSerie has cleared the text and
                // possibly auto-selected. For example, with three series in the list the combo
                // first gets focus, and then the stored series text, such as one equal to
                // SerieFactura, is selected.
                if (!String.IsNullOrEmpty(((TipoComprobanteVenta)Pmanager.Entidad).SerieFactura) && ((TipoComprobanteVenta)Pmanager.Entidad).IdTipoComprobanteFactura > 0)
                    RecargarSerie(cboSerie, ((TipoComprobanteVenta)Pmanager.Entidad).IdEmpresaFactura,
                        ((TipoComprobanteVenta)Pmanager.Entidad).IdSucursalFactura, ((TipoComprobanteVenta)Pmanager.Entidad).IdTipoComprobanteFactura, false,
                        delegate(object a, EventArgs s) { cboSerie.SelectByProperty("Clave", ((TipoComprobanteVenta)Pmanager.Entidad).SerieFactura, true); });

                if (!String.IsNullOrEmpty(((TipoComprobanteVenta)Pmanager.Entidad).SerieRemision) && ((TipoComprobanteVenta)Pmanager.Entidad).IdTipoComprobanteRemision > 0)
                    RecargarSerie(cboSerieRemision, ((TipoComprobanteVenta)Pmanager.Entidad).IdEmpresaRemision,
                        ((TipoComprobanteVenta)Pmanager.Entidad).IdSucursalRemision, ((TipoComprobanteVenta)Pmanager.Entidad).IdTipoComprobanteRemision, false,
                        delegate(object a, EventArgs s) { cboSerieRemision.SelectByProperty("Clave", ((TipoComprobanteVenta)Pmanager.Entidad).SerieRemision, true); });
            }/***    FIN DATOS DE LA SERIE DE FACTURACION    ***/
            else cboSerie.Text = cboSerieRemision.Text = "";   
        }

        void cboSegundoContraConcepto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Screens are opened by their title string, so the text must match the title that
            // Principal knows.
            PaginaPrincipal.AbrirPantalla("Conceptos de Entradas/Salidas (Cargos/Abonos) de Inventarios");
        }

        void cboSegundaContraCuenta_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Cuentas de Inventarios");
        }

        private void cboCuentaInventario_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Cuentas de Inventarios");
        }

        private void cboConceptoInventario_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Conceptos de Entradas/Salidas (Cargos/Abonos) de Inventarios");
        }

        private void cboCuentaxCobrar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            this.AbrirPantallaCuentas();
        }

        private void cboConceptoCuentaxCobrar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            this.AbrirPantallaConceptos();
        }

        private void cboCuentadeTesoreria_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Cuentas de Tesorería");
        }

        private void cboContraMovimientosdeCxC_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla(string.Format("Conceptos Cargos/Abonos CXC"));
        }

        private void cboCuentaAnticiposCliente_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirPantallaCuentas();
        }

        private void cboConceptoAnticiposCliente_Hipervinculo_onClick(object sender, EventArgs e)
        {
            this.AbrirPantallaConceptos();
        }

        private void cboContraMovtosCuentasxCobrar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            this.AbrirPantallaConceptos();
        }

        private void cboContraCuentaInventario_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla(string.Format("Cuentas de Inventarios"));
        }

        private void cboConceptoContraCuentaInventario_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla(string.Format("Conceptos de Entradas/Salidas (Cargos/Abonos) de Inventarios"));
        }

        /// <summary>
        /// Shared by the receivables account and advances account hyperlinks.
        /// </summary>
        private void AbrirPantallaCuentas()
        {
            PaginaPrincipal.AbrirPantalla(string.Format("Cuentas de Cuentas por Cobrar"));
        }

        /// <summary>
        /// Shared by three hyperlinks: receivables concept, advances concept and receivables
        /// counter-movement.
        /// </summary>
        private void AbrirPantallaConceptos()
        {
            PaginaPrincipal.AbrirPantalla(string.Format("Conceptos Cargos/Abonos CXC"));
        }

        /// <summary>
        /// Filters branches by company. For example, idEmpresa 3 gives the filter
        /// "entidad.Empresa.Id = 3".
        /// </summary>
        private void RecargarSucursal(VelleLio.Silverlight.Controls.ComboText cbo, int idEmpresa, bool enviarFoco, EventHandler cb = null)
        {
            // Inside the reload callback, focus comes first, when requested, and then the caller's
            // callback, so cb sees the reloaded list.
            cbo.Recargar("entidad.Empresa.Id = " + idEmpresa, delegate(object s, EventArgs a) { if (enviarFoco) { cbo.Foco(50); }; if (cb != null) { cb(null, new EventArgs()); } });
        }

        /// <summary>
        /// Builds a three-part filter. For example, company 1, branch 2 and type 5 give
        /// "entidad.Empresa.Id = 1 and entidad.Sucursal.Id = 2 and entidad.TipoComprobante.Id = 5".
        /// </summary>
        private void RecargarSerie(VelleLio.Silverlight.Controls.ComboText cbo, int idEmpresa, int idSucursal, int idTipoComprobante, bool enviarFoco, EventHandler cb = null)
        {
            cbo.Recargar("entidad.Empresa.Id = " + idEmpresa + " and entidad.Sucursal.Id = " + idSucursal + " and entidad.TipoComprobante.Id = " + idTipoComprobante, delegate(object s, EventArgs a)
            {
                cbo.Text = ""; /// PARA QUE NO SELECCIONE EL VALOR QUE YA TENIA, CASO CONTRARIO SOLO SELECCION EL VALOR CON EL MISMO ID
                // With several series the user has to pick one, so the combo gets focus. With
                // exactly one, that series is selected automatically. With none, nothing is
                // selected and the text stays empty.
                if (cbo.NumeroRegistros > 1) { cbo.Foco(1); }
                else if (cbo.NumeroRegistros == 1) cbo.SelectedId = (int)cbo.ObtenerPrimerId();
                // The caller's callback runs last, so any selection it makes replaces the
                // automatic one.
                if (cb != null) { cb(null, new EventArgs()); }
            });
        }

        /// <summary>
        /// Sets up the persistence manager: entity and list types, busy indicator, key property
        /// "Clave", and the controls used for the key, the initial focus and the duplicate check.
        /// </summary>
        private void InicializarAP()
        {
            // The pre-save hook is what copies the series and hours into the entity (see
            // Pmanager_AntesGrabarEntidad).
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            Pmanager.TipoEntidad = typeof(TipoComprobanteVenta);
            Pmanager.TipoEntidadLista = typeof(ListaTipoComprobanteVenta);
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.Busy = busy_tipos_comprobantes_ventas;
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ControlValidarDuplicado = "txtNombreTipo";

            // Sección para la Búsqueda Genérica.
            Pmanager.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                // The generic search dialog receives the manager that raised the event and the
                // catalog title "Ventas - TiposComprobantesVentas".
                SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((VelleLio.Silverlight.Controls.AdministradorPersistencia)s, "Ventas - TiposComprobantesVentas", "");
            };

            // After the next key is obtained, focus moves to the name box so the user can start
            // typing.
            Pmanager.ResultadoClaveSiguiente += delegate(object s, EventArgs a)
            {
                ((CajaTexto)this.txtNombreTipo).Focus();
            };

            Pmanager.ResultadoBusqueda+=new EventHandler(Pmanager_ResultadoBusqueda);

            // These values name controls by string, so they must match the names in the XAML.
            Pmanager.ControlClave = "cboTipoComprobante";
            Pmanager.ControlFoco = "txtNombreTipo";
            Pmanager.ControlValidarDuplicado = "txtNombreTipo";
        }

        /// <summary>
        /// For constancy vouchers (kind 91), disables the inventory and receivables account and
        /// concept controls and resets their selections to 0, so a constancy saves none of them.
        /// The policy-type combo is left as it is.
        /// </summary>
        private void DesactivarControlesConstancia()
        {
            chkNoInve.IsEnabled = cboContraCuentaInventario.IsEnabled = cboConceptoContraCuentaInventario.IsEnabled = cboCuentaInventario.IsEnabled = cboConceptoInventario.IsEnabled = cboCuentaxCobrar.IsEnabled = cboConceptoCuentaxCobrar.IsEnabled = cboContraMovimientosdeCxC.IsEnabled = comboText1.IsEnabled = cboCuentaAnticiposCliente.IsEnabled = cboConceptoAnticiposCliente.IsEnabled = cboContraMovtosCuentasxCobrar.IsEnabled = false;
            cboContraCuentaInventario.SelectedId = cboConceptoContraCuentaInventario.SelectedId = cboCuentaInventario.SelectedId = cboConceptoInventario.SelectedId = cboCuentaxCobrar.SelectedId = cboConceptoCuentaxCobrar.SelectedId = cboContraMovimientosdeCxC.SelectedId = comboText1.SelectedId = cboCuentaAnticiposCliente.SelectedId = cboConceptoAnticiposCliente.SelectedId = cboContraMovtosCuentasxCobrar.SelectedId = 0;
            // The no-inventory option is both disabled and unchecked, so it cannot stay on in a
            // constancy record.
            chkNoInve.IsChecked = false;
        }

        /// <summary>
        /// Looked up again on each access by walking up the control's ancestors for a PaginaBase.
        /// The property hides the base type's name inside this class.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        /// <summary>
        /// Resolves the main Principal window on each access. All the hyperlink handlers use it to
        /// open other screens.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
        }
    }
}
