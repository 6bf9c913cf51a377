/*
 * Code-behind for the accounts-receivable customer screen. The constructor wires the persistence
 * manager Pmanager (entity Cliente, key property Clave, sub-keys taken from the company and branch
 * combos) and the event handlers of many controls. Clientes_Loaded finishes the wiring that needs
 * the parent pages, which are found by walking up the visual tree. Choosing a company reloads its
 * branches; choosing a branch looks up which company and branch own the catalog, then reloads the
 * customer catalog and the configuration. The customer being edited is the DataContext of
 * LayoutRoot_Fuente, exposed as ClienteActual, and handlers that change it mark the button bar as
 * modified.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base.ConfigurarConexionService;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Excel;
using SuperADMINISTRADOR.UI.CuentasPorCobrar.PopUps;
using VelleLio.Silverlight.Controls.Botones;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.PrincipalService;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Controls.Primitives;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    /// <summary>
    /// Clase de la Pantalla de Clientes 
    /// </summary>
    public partial class ClientesDeudores : PaginaBase
    {
        #region Variables

        /// <summary>
        /// Ventas del Cliente 
        /// </summary>
        ListaVenta _listaVenta = new ListaVenta();

        /// <summary>
        /// Lista de Clientes 
        /// </summary>
        ListaConsultaGenericaBasica _listaClientes = new ListaConsultaGenericaBasica();

        System.IO.Stream[] ImagenesStream = new System.IO.Stream[5];

        /// <summary>
        /// Nombre repetido
        /// </summary>
        string _nombreRepetido = "";
        /// <summary>
        /// RFC Repetido
        /// </summary>
        string _rfcRepetido = "";
        /// <summary>
        /// Indica si el control de enfoque debe o no enviarse al control TAB
        /// </summary>
        bool _enviarFocoControlTab = true;
        /// <summary>
        /// Es para que no se abra mas de una ves el popup
        /// </summary>
        bool abrirCopiarConsignado = true;


        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ClientesDeudores(string parametrosExtras = "")
        {
            // InitializeComponent must run first, because every handler below attaches to controls
            // it creates. Clearing _loaded lets Clientes_Loaded do its one-time wiring.
            InitializeComponent();
            this._loaded = false;
            _nombreClienteOriginal = "";
            _autirizado = false;

            lblSAT.Hipervinculo_onClick += new EventHandler(lblSAT_Hipervinculo_onClick);

            CargarComboFormaPago();

            if (!string.IsNullOrEmpty(parametrosExtras))
            {
                // The optional parameter is parsed as the id of a customer to open at start; a
                // non-numeric value makes int.Parse throw. The id is used later by
                // RequestManager_FormComplete through IniciarClientes.
                this._idClienteBuscar = int.Parse(parametrosExtras);
            }

            // Tells the manager which busy indicator, entity and list types and key property to
            // use when it loads, saves and finds the next key.
            Pmanager.Busy = this.busy_clientes;
            Pmanager.TipoEntidad = typeof(Cliente);
            Pmanager.TipoEntidadLista = typeof(ListaCliente);
            Pmanager.PropiedadClave = "Clave";
            // When a new key is issued, the person-type combo is reset to id 1 and focus moves to
            // the name box.
            Pmanager.ResultadoClaveSiguiente += new EventHandler((s, a) =>
            {
                cmbTipoPersona.SelectedId = 1;

                txtNombre.Foco(50);
            });

            new Sucursal();

            // Each sub-key is a control name and a flag, joined by a comma, with pairs separated
            // by '|'. ControlClave and ControlFoco name the key combo and the control that gets
            // focus.
            Pmanager.SubClaves = "cboEmpresas,false|cboSucursales,true";
            Pmanager.ControlClave = "cboCliente";
            Pmanager.ControlFoco = "txtNombre";
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            // Builds the HQL-style filter for the generic search. When both catalog-owner ids are
            // 0 it uses the company and branch combos; otherwise it uses the owner ids, so a
            // shared catalog is searched in the owning branch. Example: company 3, branch 7, no
            // restriction gives "obj.Empresa.Id=3 and obj.Sucursal.Id=7". A user who is a seller,
            // with _restringirPorVendedor on, also gets "and obj.VendedorAsignado.Id=" plus their
            // user id.
            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) =>
            {
                string filtro = "";
                if (_idEmpresaObtieneCatalogo == 0 && _idSucursalObtieneCatalogo == 0)
                {
                    if (_restringirPorVendedor && PaginaPrincipal.PermisosUsuario.EsVendedor)
                        filtro = "obj.Empresa.Id=" + cboEmpresas.SelectedId + " and obj.Sucursal.Id=" + cboSucursales.SelectedId + " and  obj.VendedorAsignado.Id=" + PaginaPrincipal._datosConexion.idUsuario + " ";
                    else
                        filtro = "obj.Empresa.Id=" + cboEmpresas.SelectedId + " and obj.Sucursal.Id=" + cboSucursales.SelectedId + "";
                }
                else
                {
                    if (_restringirPorVendedor && PaginaPrincipal.PermisosUsuario.EsVendedor)
                        filtro = "obj.Empresa.Id=" + _idEmpresaObtieneCatalogo + " and obj.Sucursal.Id=" + _idSucursalObtieneCatalogo + " and  obj.VendedorAsignado.Id=" + PaginaPrincipal._datosConexion.idUsuario;
                    else
                        filtro = "obj.Empresa.Id=" + _idEmpresaObtieneCatalogo + " and obj.Sucursal.Id=" + _idSucursalObtieneCatalogo + "";
                }
                // The sender is cast to AdministradorPersistencia, so the event must be raised by
                // that manager.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica(
                (AdministradorPersistencia)s, "Cuenta Por Cobrar - Clientes", filtro);
            });
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);
            Pmanager.ResultadoEliminar += new EventHandler(Pmanager_ResultadoEliminar);

            lblContactosCotizacion.Hipervinculo_onClick += new EventHandler(lblContactosCotizacion_Hipervinculo_onClick);

            this.txtRFC.CajaTexto_TextChanged += new EventHandler(txtRFC_CajaTexto_TextChanged);
            this.txtRFC.OnControlAdelante += new EventHandler(txtRFC_OnControlAdelante);

            // Only a real branch (id > 0) triggers a reload. The ids are captured before the
            // asynchronous lookup, but the callback reads the combos again for the configuration
            // call.
            cboSucursales.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                if (cboSucursales.SelectedId > 0)
                {
                    int idEmpresa = cboEmpresas.SelectedId;
                    int idSucursal = cboSucursales.SelectedId;
                    ObtenerEmpresaSucursalCatalogo(idEmpresa, idSucursal, new EventHandler((ss, aa) =>
                    {
                        CargarCatalogoClientes(null);
                        ObtenerConfiguracionEmpresaSucursal(cboEmpresas.SelectedId, cboSucursales.SelectedId);
                    }));
                }
            });
            this.txtCURP.OnControlAdelante += new EventHandler(txtCURP_OnControlAdelante);

            (txtNomCorto as CajaTexto).CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtNomCorto_CajaTexto_KeyDown);
            (txtNombre as CajaTexto).CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtNombre_CajaTexto_KeyDown);

            // Each of the three account boxes is checked by ValidarCuenta when it loses focus.
            txtCuenta.LostFocus += new RoutedEventHandler((s, a) =>
            {
                ValidarCuenta(txtCuenta);
            });

            txtCuenta2.LostFocus += new RoutedEventHandler((s, a) =>
            {
                ValidarCuenta(txtCuenta2);
            });

            txtCuenta3.LostFocus += new RoutedEventHandler((s, a) =>
            {
                ValidarCuenta(txtCuenta3);
            });

            cboCliente.CajaTexto_TextChanged += new EventHandler(cboCliente_CajaTexto_TextChanged);
            LinkCodigosContables.Hipervinculo_onClick += new EventHandler(LinkCodigosContables_Hipervinculo_onClick);

            base.Loaded += new RoutedEventHandler(Clientes_Loaded);

            // After the branches reload, focus goes to the branch combo. When exactly one branch
            // exists, it is selected by taking the Id of the first item. After that the
            // shared-catalog state is checked.
            cboEmpresas.ElementoSeleccionado += new EventHandler((s, a) =>
            {
                RecargarSucursal(cboEmpresas.SelectedId, new EventHandler((sss, aaa) =>
                {
                    cboSucursales.Foco(0);
                    if (cboSucursales.NumeroRegistros == 1)
                    {
                        int valor = (cboSucursales.ItemsSource as ListaConsultaGenerica)[0].Id;
                        cboSucursales.SelectedId = valor;
                    }
                    VerificarComparteCatalogos();
                }));
            });

            (cboTipoCalculoExtranjero as ComboText).ControlAnterior = txtCuenta3;

            // The address control gets a hook before its capture opens and a handler when the user
            // accepts it.
            this.txtDomicilio.Aceptar_Click += new EventHandler(txtDomicilio_Aceptar_Click);
            this.txtDomicilio.AntesAbrirCaptura += new EventHandler(txtDomicilio_AntesAbrirCaptura);

            this.txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            this.txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);

            // Both a click on the consignee link and leaving that box are handled, the second by
            // txtConsignado_LostFocus.
            this.txtConsignado.Hipervinculo_onClick += new EventHandler(lblConsignadoA_Hipervinculo_onClick);

            this.txtConsignado.LostFocus += new RoutedEventHandler(txtConsignado_LostFocus);

            this.cboCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(cboCliente_CajaTexto_KeyDown);

            this.cboCliente.LostFocus += new RoutedEventHandler(cboCliente_LostFocus);
            //Configuracion de los hipervinculos
            this.cmbTipoUsuario.Hipervinculo_onClick += new EventHandler(cmbTipoCliente_Hipervinculo_onClick);
            this.cboRegion.Hipervinculo_onClick += new EventHandler(cboRegion_Hipervinculo_onClick);
            this.cmbGrupo.Hipervinculo_onClick += new EventHandler(cmbGrupo_Hipervinculo_onClick);
            
            this.cboTotalReporte.Hipervinculo_onClick += new EventHandler(cboTotalReporte_Hipervinculo_onClick);
            this.cboMoneda.Hipervinculo_onClick += new EventHandler(cboMoneda_Hipervinculo_onClick);
            this.cboMoneda2.Hipervinculo_onClick += new EventHandler(cboMoneda2_Hipervinculo_onClick);
            this.cboMetodoPago.Hipervinculo_onClick += new EventHandler(cboMetodoPago_Hipervinculo_onClick);
            this.cboMetodoPago.ElementoSeleccionado += new EventHandler(cboMetodoPago_ElementoSeleccionado);

            this.cboMetodoPago2.Hipervinculo_onClick += new EventHandler(cboMetodoPago2_Hipervinculo_onClick);
            this.cboMetodoPago2.ElementoSeleccionado += new EventHandler(cboMetodoPago2_ElementoSeleccionado);

            this.cboTipoEntrega.Hipervinculo_onClick += new EventHandler(cboTipoEntrega_Hipervinculo_onClick);
            this.cboConducto.Hipervinculo_onClick += new EventHandler(cboConducto_Hipervinculo_onClick);
            this.cboVendedorAsignado.Hipervinculo_onClick += new EventHandler(cboVendedorAsignado_Hipervinculo_onClick);
            this.cboCobrador.Hipervinculo_onClick += new EventHandler((s, a) =>
            {
                PaginaPrincipal.AbrirPantalla("Usuarios, Vendedores y/o Trabajadores");
            });
            cboTrabajadorPropServicio.Hipervinculo_onClick += new EventHandler(cboTrabajadorPropServicio_Hipervinculo_onClick);

            lblAyudaAddenda.Hipervinculo_onClick += new EventHandler(lblAyudaAddenda_Hipervinculo_onClick);
            lblFirmaAutoriza.Hipervinculo_onClick += new EventHandler(lblFirmaAutoriza_Hipervinculo_onClick);
            lblVerFirmas.Hipervinculo_onClick += new EventHandler(lblVerFirmas_Hipervinculo_onClick);
            cboCondicionPago.Hipervinculo_onClick += new EventHandler(cboCondicionPago_Hipervinculo_onClick);
            cboCondicionPago.ElementoSeleccionado += new EventHandler(cboCondicionPago_ElementoSeleccionado);

            this.txtClienteCabecera.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtClienteCabecera_CajaTexto_KeyDown);
            this.txtClienteCartera.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtClienteCartera_CajaTexto_KeyDown);
            this.cboAddenda.ElementoSeleccionado += new EventHandler(cboAddenda_ElementoSeleccionado);
            this.cboClase.ElementoSeleccionado += new EventHandler(cboClase_ElementoSeleccionado);

            // Hooks the map image to the region combo.
            ServiciosMapa.AgregarHandlerImg(imgMapa, (cboRegion as ComboText), null);
            (cboClase as ComboText).ControlAnterior = txtRFC;

            // Twelve day check boxes, Monday to Saturday for the C and R groups, each with its own
            // handler.
            chkLunesC.Click += new EventHandler(chkLunesC_Click);
            chkMartesC.Click += new EventHandler(chkMartesC_Click);
            chkMiercolesC.Click += new EventHandler(chkMiercolesC_Click);
            chkJuevesC.Click += new EventHandler(chkJuevesC_Click);
            chkViernesC.Click += new EventHandler(chkViernesC_Click);
            chkSabadoC.Click += new EventHandler(chkSabadoC_Click);
            chkLunesR.Click += new EventHandler(chkLunesR_Click);
            chkMartesR.Click += new EventHandler(chkMartesR_Click);
            chkMiercolesR.Click += new EventHandler(chkMiercolesR_Click);
            chkJuevesR.Click += new EventHandler(chkJuevesR_Click);
            chkViernesR.Click += new EventHandler(chkViernesR_Click);
            chkSabadoR.Click += new EventHandler(chkSabadoR_Click);

            cboNivelSocioEconomico.Visibility = Visibility.Collapsed;

        }

        #endregion

        /// <summary>
        /// Opens a new browser window through HtmlPage.Window.Eval running window.open on the SAT
        /// certificate lookup page, so it only works when the app runs inside an HTML page.
        /// </summary>
        void lblSAT_Hipervinculo_onClick(object sender, EventArgs e)
        {
            System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"https://portalsat.plataforma.sat.gob.mx/RecuperacionDeCertificados/faces/consultaCertificados.xhtml\",\"Búsqueda de Contribuyentes\",\"left=0,top=0,resizable=1,scrollbars=1,toolbar=0,status=no,fullscreen=0,location=0\")");
        }

        /// <summary>
        /// After a delete the customer catalog is reloaded so the removed customer no longer
        /// appears.
        /// </summary>
        private void Pmanager_ResultadoEliminar(object sender, EventArgs e)
        {
            CargarCatalogoClientes(null);
        }


        #region Eventos
        /// <summary>
        /// Evento al cargar la pantalla de ClientesDeudores 
        /// </summary>
        private void Clientes_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, for example when the control is added to the tree
            // again. The flag keeps handlers from being attached twice.
            if (!this._loaded)
            {
                // The movements grid captures Venta entities, and the pager drives that grid.
                gridMovimientos.TipoEntidadCaptura = typeof(Venta);
                gridMovimientos.TipoEntidadCapturaLista = typeof(ListaVenta);
                paginador.GridDatos = gridMovimientos;
                paginador.BusquedaClic += new EventHandler(paginador_BusquedaClic);
                cboTipoComp.ElementoSeleccionado += new EventHandler(cboTipoComp_ElementoSeleccionado);

                // For three fixed company names, the payment-form combo and its check box are
                // disabled.
                if (PaginaPrincipal.DatosConexion.NombreEmpresaActual == "COMERCIAL MODELO NORTE" || PaginaPrincipal.DatosConexion.NombreEmpresaActual == "COMERCIAL MODELO CENTRO" || PaginaPrincipal.DatosConexion.NombreEmpresaActual == "COMERCIAL MODELO SUR")
                {
                    cajaCheck7.IsEnabled = cboFormaPago.IsEnabled = false;
                }

                (cboRegimen as ComboText).ControlAnterior = cboUsoCFDI;
                (cboUsoCFDI as ComboText).ControlSiguiente = cboRegimen;
                (cboRegimen as ComboText).ControlSiguiente = cboTipoEntrega;
                (cboTipoEntrega as ComboText).ControlAnterior = cboRegimen;

                txtNombre.LostFocus += new RoutedEventHandler(txtNombre_LostFocus);
                // Discount and minimum margin can only be edited with the discount permission.
                txtMargenMinimo.IsEnabled = txtDescuento.IsEnabled = PaginaPrincipal.PermisosUsuario.PuedeAgregarDescuentoCliente;
                this.lblDepartamentos.Hipervinculo_onClick += new EventHandler(lblDepartamentos_Hipervinculo_onClick);

                cboListadePrecio2.ElementoSeleccionado += new EventHandler(cboListadePrecio2_ElementoSeleccionado);
                cboListadePrecio.ElementoSeleccionado += new EventHandler(cboListadePrecio_ElementoSeleccionado);

                this.lblCopiarClienteConsignado.Hipervinculo_onClick += new EventHandler(lblCopiarClienteConsignado_Hipervinculo_onClick);

                // Loads extra configuration for the company and branch of the session, not the
                // ones in the combos.
                ObtenerConfiguracionesExtras(false, null, PaginaPrincipal._datosConexion.idEmpresa, PaginaPrincipal._datosConexion.idSucursal);
                (txtNombre as CajaTexto).ControlSiguiente = (txtNombreTimbrar as CajaTexto);
                (txtNombreTimbrar as CajaTexto).ControlSiguiente = (txtRFC as CajaTexto);

                // The toolbar wiring is skipped when no PaginaBase ancestor is found. The lines
                // after this block still run.
                if (PaginaBase != null)
                {
                    // FormComplete leads to RequestManager_FormComplete, which loads the initial
                    // data.
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(ClientesDeudores_btnConfiguracion_onClick);
                    PaginaBase.AyudaPagina = "Ayuda03-01CuentasPorCobrar-Clientes-Deudores.htm";
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(Clientes_btnNuevo_onClick);
                    // Undo reloads the last entity instead of restoring the controls.
                    PaginaBase.ObtenerBarraBotones().btnDeshacer_onClick += new EventHandler((s, a) =>
                    {
                        ObtenerUltimaEntidad(null);
                    });
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                }
                this.lblCuentas.Hipervinculo_onClick += new EventHandler(lblCuentas_Hipervinculo_onClick);

                CargarAddenda();
                // Sends focus from cajaCheck1 to the first control of the budget block, so that
                // block must return at least one control.
                var controles = presupuesto1.ObtenerControles();
                (cajaCheck1 as ControlBase).ControlSiguiente = (Control)controles[0];

                this._loaded = true;
                (txtComentarioG as ControlBase).ControlSiguiente = (cboClase as ComboText);

                this.ctrlDireccionDatosSAT.AntesAbrirCaptura += new EventHandler(ctrlDireccionDatosSAT_AntesAbrirCaptura);
                this.ctrlDireccionDatosSAT.AceptoDireccion += new EventHandler(ctrlDireccionSAT_AceptoDireccion);


            }
        }

        /// <summary>
        /// Obtiene la página Base
        /// </summary>
        PaginaBase PaginaBase
        {
            // Each read searches the parents again; the result is not cached.
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Obtiene la información de la página principal
        /// </summary>
        Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }
        /// <summary>
        /// Reads and replaces the bound customer. The getter casts the DataContext, so any other
        /// type there throws an InvalidCastException.
        /// </summary>
        public Core.Cliente ClienteActual
        {
            get
            {
                return ((Core.Cliente)this.LayoutRoot_Fuente.DataContext);
            }
            set
            {
                this.LayoutRoot_Fuente.DataContext = value;
            }
        }

        #region Catalogo compartido
        
        /// <summary>
        /// Indica si comparte el catalogo de algo con otra empresa 
        /// </summary>
        public bool ComparteCatalogo
        {
            get { return _comparteCatalogo; }
            set { _comparteCatalogo = value; }
        }

        /// <summary>
        /// Empresa a la que pertece el catálogo.
        /// </summary>
        public int IdEmpresaCatalogo
        {
            get { return _idEmpresaCatalogo; }
            set { _idEmpresaCatalogo = value; }
        }

        /// <summary>
        /// Sucursal a la que pemnezca el catalogo
        /// </summary>
        public int IdSucursalCatalogo
        {
            get { return _idSucursalCatalogo; }
            set { _idSucursalCatalogo = value; }
        }

        #endregion

        /// <summary>
        /// Fills the name used for stamping only when it is still empty. Dashes become spaces, the
        /// characters . , ( ) _ are removed, and the ends are trimmed. Example: "Abc-Def, S.A. (X)"
        /// gives "Abc Def SA X".
        /// </summary>
        void txtNombre_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(txtNombreTimbrar.Text))
            {
                txtNombreTimbrar.Text = txtNombre.Text.Replace("-", " ").Replace(".", "").Replace(",", "").Replace("(", "").Replace(")", "").Replace("_", "").TrimStart().TrimEnd();
            }
        }

        /// <summary>
        /// Busqueda de la Información de  Cliente
        /// </summary>
        void cboCliente_CajaTexto_TextChanged(object sender, EventArgs e)
        {

            // The typed text comes from the sender's ToString.
            string texto = sender.ToString();

            if (texto.Length >= 0)
            {
                // Makes the dropdown list visible before filtering, so the matches are shown.
                if (listaClientes.Visibility == System.Windows.Visibility.Collapsed)
                {
                    listaClientes.Visibility = System.Windows.Visibility.Visible;
                }

                FiltrarClientes(texto);
            }
            else
                listaClientes.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Evento al mostrar los Contactos de la Cotizacion
        /// </summary>
        void lblContactosCotizacion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The flag blocks a second popup until CerroVentana clears it.
            if (this._abriendocc)
            {
                return;
            }
            this._abriendocc = true;
            
            // The popup gets the customer's current contacts and returns the edited list as the
            // sender when it closes.
            PopupContactoCotizacion popup = new PopupContactoCotizacion(ClienteActual.ContactosCotizacion, false, 0, 0);
            popup.CerroVentana += new EventHandler((s, a) =>
            {
                _abriendocc = false;
                // A returned list replaces the contacts and marks the bar modified. A null sender
                // sets the contacts to null without marking anything.
                if (s != null)
                {
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    ClienteActual.ContactosCotizacion = (ListaContactoCotizacion)s;
                }
                else
                {
                    ClienteActual.ContactosCotizacion = null;
                }

            });
            popup.Show();
        }

        /// <summary>
        /// Evento al dar clic en el boton Buscar
        /// </summary>
        private void paginador_BusquedaClic(object sender, EventArgs e)
        {
            // Reloads the documents using the pager's current state.
            ObtenerComprobantes(null,false);
        }
       
        /// <summary>
        /// Se abre el popup de los Departamentos
        /// </summary>
        void lblDepartamentos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Same guard pattern: the flag is cleared in both the catalog callback and the alert
            // callback, so the link works again after either one.
            if (_abrioDepto)
            {
                return;
            }
            _abrioDepto = true;
            // Departments need a saved customer (Id > 0) because the catalog is filtered by
            // IdCliente.
            if (ClienteActual.Id > 0)
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(DepartamentoCliente), null, new EventHandler((ss, aa) =>
                {
                    _abrioDepto = false;
                }), "IdCliente=" + ClienteActual.Id);
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe grabar el Cliente.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, new EventHandler((s, a) =>
                {
                    _abrioDepto = false;
                }));
            }
        }

        /// <summary>
        /// Al cambiar el item de tipo de comprobante
        /// </summary>
        void cboTipoComp_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The pager is reset before reloading, so results for the new document type start from
            // the beginning.
            paginador.Reiniciar();
            ObtenerComprobantes(null, false);
        }
        /// <summary>
        /// The sender is the accepted DireccionSAT. It is stored on the customer, shown in the
        /// control, and the bar is marked modified.
        /// </summary>
        void ctrlDireccionSAT_AceptoDireccion(object sender, EventArgs e)
        {
            ((Cliente)LayoutRoot_Fuente.DataContext).DireccionSAT = (DireccionSAT)sender;
            ctrlDireccionDatosSAT.AsignarTexto((DireccionSAT)sender);
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
        }        
        /// <summary>
        /// Same one-at-a-time guard as the departments link. The bank-account catalog is filtered
        /// by "Cliente.Id=" and needs a saved customer.
        /// </summary>
        void lblCuentas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            if (_abriendoPopup)
            {
                return;
            }
            _abriendoPopup = true;
            if (ClienteActual.Id > 0)
            {
                ServiciosCatalogoGenerico.MostrarCatalogo(typeof(CuentaBancariaCliente), null, new EventHandler((ss, aa) =>
                {
                    _abriendoPopup = false;
                }), "Cliente.Id=" + ClienteActual.Id);
            }
            else
            {
                CajaAlerta.Mostrar("Primero debe de guardar el Cliente.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, new EventHandler((s, a) =>
                {
                    _abriendoPopup = false;
                }));
            }
        }
        void ctrlDireccionDatosSAT_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Creates an empty SAT address when there is none. The control is given the customer's
            // own instance, so edits made in the capture change the customer directly.
            if (((Cliente)this.LayoutRoot_Fuente.DataContext).DireccionSAT == null)
            {
                ((Cliente)this.LayoutRoot_Fuente.DataContext).DireccionSAT = new DireccionSAT();
            }
            ctrlDireccionDatosSAT._direccion = ((Cliente)this.LayoutRoot_Fuente.DataContext).DireccionSAT;
        }
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            if (PaginaPrincipal != null)
            {
                // Whether the configuration button is shown depends on the user's VerConfiguracion
                // permission.
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, PaginaPrincipal.PermisosUsuario.VerConfiguracion);
            }
            // Creates the new-record message over the layout 350 units from the left and hides it
            // until it is needed.
            this.Pmanager.MensajeNuevo = ctrlMensajeFoco.Mostrar("", this.LayoutRoot_Fuente, new Thickness(350, 0, 0, 0), enumColorMensajeFoco.Rojo);
            this.Pmanager.MensajeNuevo.Visibility = Visibility.Collapsed;
            // Starts the screen with the session's company and branch, plus the customer id from
            // the constructor (0 when none was passed).
            IniciarClientes(PaginaPrincipal.DatosConexion.idEmpresa, PaginaPrincipal.DatosConexion.idSucursal, this._idClienteBuscar);
        }
        void txtClienteCartera_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key goes to the generic filtered search, whose callback runs the header
            // customer lookup.
            ServiciosBusquedaGenerica servicios = new ServiciosBusquedaGenerica();
            servicios.FiltrarBusqueda(e.Key, typeof(Cliente), this.txtClienteCartera, false, new EventHandler((s, a) =>
            {
                BuscarClienteCabecera(false);
            }), "Clave");
            // With a value other than empty or "0", a navigation key triggers the lookup.
            // Otherwise the portfolio customer is cleared and the bar is marked modified.
            if (txtClienteCartera.Valor != "" && txtClienteCartera.Valor != "0")
            {
                if (Tools.teclaNavegacionSiguiente(e))
                {
                    BuscarClienteCabecera(false);
                }
            }
            else
            {
                PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                txtClienteCartera.Text = "";
                ClienteActual.ClienteParaCartera = null;
            }
        }
       
        void LinkCodigosContables_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The popup gets ClienteActual.Id as is, so an unsaved customer passes its unsaved id.
            PopupCodigosContables popup = new PopupCodigosContables(ClienteActual.Id);
            popup.Show();
        }

       void txtConsignado_LostFocus(object sender, RoutedEventArgs e)
        {
            // Nothing happens until the box has a previous value.
            if (this.txtConsignado.ValorAnterior != null)
            {
                // When the text differs from the previous value, the consignees are fetched. When
                // it is the same, the label and the customer's consignee are cleared.
                if (txtConsignado.Text != this.txtConsignado.ValorAnterior.ToString())
                {
                    ObtenerConsignados();
                }
                else
                {
                    lblNombreConsignado.Text = string.Empty;
                    ((Cliente)this.LayoutRoot_Fuente.DataContext).Consignado =  null;
                }
            }
        }

       void cboListadePrecio_ElementoSeleccionado(object sender, EventArgs e)
       {
           // Keeps the two price lists different. Choosing in the first combo the list already
           // chosen in the second resets the first to 0; for example, second = 4 and first chosen
           // as 4 gives first = 0.
           if (cboListadePrecio2.SelectedId > 0)
           {
               if (cboListadePrecio2.SelectedId == cboListadePrecio.SelectedId)
               {
                   cboListadePrecio.SelectedId = 0;
               }
           }
       }

       void cboListadePrecio2_ElementoSeleccionado(object sender, EventArgs e)
       {
           // Mirror rule for the second combo: when it matches the first, the second is reset to
           // 0.
           if (cboListadePrecio.SelectedId > 0)
           {
               if (cboListadePrecio.SelectedId == cboListadePrecio2.SelectedId)
               {
                   cboListadePrecio2.SelectedId = 0;
               }
           }
       }
        #endregion

        
    }
}
