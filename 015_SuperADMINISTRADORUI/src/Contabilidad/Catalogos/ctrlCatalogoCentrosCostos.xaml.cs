/*
 * Hosts a cost-center catalog screen in which Pmanager loads, searches and saves CentroCosto
 * entities, while ctrlNivel shows and reloads the list. The constructor configures Pmanager and
 * wires the child controls' events. The first Loaded event then hands Pmanager and the main page
 * to ctrlNivel. LayoutRoot_Fuente.DataContext holds the current entity: the search result, the
 * comments capture and CuentaContableActual all read or replace it. CargarCuentas sets the
 * company, shows the optional busy indicator and reloads ctrlNivel, then hides the indicator and
 * runs the caller's callback.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.Contabilidad.Catalogos {

    public partial class ctrlCatalogoCentrosCostos : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Loaded can fire again each time the control is put back into the visual tree, so this
        /// flag keeps the setup in the Loaded handler to one run.
        /// </summary>
        private bool _loaded;
        private bool _aplicandoTextChanged;
        private System.Windows.Controls.BusyIndicator _bussyIndicatorPantalla;
        private int _idEmpresa;

        public ctrlCatalogoCentrosCostos()
        {
            InitializeComponent();
            _loaded = false;
            // Sets the entity and list types and the key property on Pmanager, and subscribes to
            // its search and save events.
            InicializarAP();
            this.Loaded += new System.Windows.RoutedEventHandler(ctrlCatalogoCentrosCostos_Loaded);
            ctrlNivel.ItemSeleccionado += (s, a) =>
            {
            };
            ctrlNivel.Click_Imprimir += (s, a) =>
            {
                PopupImpresionCentrosdeCostos wImprimir = new PopupImpresionCentrosdeCostos(null);
                wImprimir.Show();
            };
            // The sender must be the edited InformacionGenerica; it is cast and stored on the
            // entity currently in the DataContext.
            txtFechasycomentarios.Aceptar_Click += (s, a) =>
            {
                ((SuperADMINISTRADOR.UI.Core.CentroCosto)LayoutRoot_Fuente.DataContext).InformacionGenerica = (SuperADMINISTRADOR.UI.Core.InformacionGenerica)s;
            };
            // Rebinds the DataContext to Pmanager.Entidad so the capture edits the entity the
            // manager holds. If that entity has no InformacionGenerica, only the editor gets a new
            // empty one; the entity stays null until Aceptar_Click assigns it.
            txtFechasycomentarios.AntesAbrirCaptura += (s, a) =>
            {
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                txtFechasycomentarios.EntidadInformacionGenerica = ((SuperADMINISTRADOR.UI.Core.CentroCosto)LayoutRoot_Fuente.DataContext).InformacionGenerica;
                if (((SuperADMINISTRADOR.UI.Core.CentroCosto)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                {
                    txtFechasycomentarios.EntidadInformacionGenerica = new SuperADMINISTRADOR.UI.Core.InformacionGenerica();
                }
                txtFechasycomentarios.Ap = Pmanager;

                

            };

            VelleLio.Silverlight.Controls.Servicios.Navegacion.AsignarNavegacion(LayoutRoot_Fuente, null);


            // A left or right click anywhere on this control closes ctrlNivel's context menu.
            this.MouseLeftButtonDown += delegate(object s, System.Windows.Input.MouseButtonEventArgs a)
            {
                this.ctrlNivel.CerrarContextMenu();
                
            };
            this.MouseRightButtonDown += delegate(object s, System.Windows.Input.MouseButtonEventArgs a)
            {
                this.ctrlNivel.CerrarContextMenu();
               
            };
            ctrlNivel.Click_AltaDespues += (s, a) =>
            {
            };

        }



        /// <summary>
        /// PaginaPrincipal looks up an ancestor of this control, so this setup waits until the
        /// control has been placed in its parent.
        /// </summary>
        private void ctrlCatalogoCentrosCostos_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_loaded)
            {
                ctrlNivel.Principal = this.PaginaPrincipal;
                ctrlNivel.PManager = Pmanager;
                cargarCombos();
                _loaded = true;
            }


        }

        private void InicializarAP()
        {
            Pmanager.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.CentroCosto);
            Pmanager.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCentroCosto);
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ControlFoco = "";
            Pmanager.ControlClave = "";
            Pmanager.ResultadoObtenerBusquedaGenerica += Pmanager_ResultadoObtenerBusquedaGenerica;
            Pmanager.ResultadoClaveSiguiente += (s, a) =>
            {
            };
            Pmanager.ResultadoBusqueda += Pmanager_ResultadoBusqueda;
            Pmanager.AntesGrabarEntidad += Pmanager_AntesGrabarEntidad;
        }

        /// <summary>
        /// Runs before a save, and only when there is an entity and ctrlNivel.Grabar is true. A
        /// SelectedId of 0 means no class was chosen: an error alert is shown, focus returns to the
        /// combo after Aceptar, and EjecutarGrabar is never reached.
        /// </summary>
        private void Pmanager_AntesGrabarEntidad(object sender, System.EventArgs e)
        {
            if (Pmanager.Entidad != null && ctrlNivel.Grabar)
            {
                if (cboClaseCentrosdeCostos.SelectedId == 0)
                {
                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe Indicar un tipo de Centro de Costo", VelleLio.Silverlight.Controls.enumTipoAlerta.error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        cboClaseCentrosdeCostos.Foco();
                    }                   
                    );

                    return;
                }
                Pmanager.EjecutarGrabar();

            }

        }

        void Pmanager_ResultadoBusqueda(object sender, System.EventArgs e)
        {
            // Setting this property replaces the DataContext, so every binding under
            // LayoutRoot_Fuente shows the found entity.
            CuentaContableActual = (SuperADMINISTRADOR.UI.Core.CentroCosto)Pmanager.Entidad;
            // The label joins LineaImpresion and Nombre with one space; for example "1.01" and
            // "Ventas" give "1.01 Ventas".
            fsIdentificacion.Etiqueta = string.Format("{0} {1}", CuentaContableActual.LineaImpresion, CuentaContableActual.Nombre);
        }

        void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, System.EventArgs e)
        {
            // The sender is cast to AdministradorPersistencia, so this handler must only be raised
            // by that kind of manager.
            VelleLio.Silverlight.Controls.BusquedaGenerica wBusquedaGenerica = SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((VelleLio.Silverlight.Controls.AdministradorPersistencia)sender, "Contabilidad - Centros de Costos", "");
            wBusquedaGenerica.clickBotonSalir += (s, a) =>
            {
            };
        }

        public void CargarCuentas(int idEmpresa, System.EventHandler callBack = null)
        {
            // Stores the company both here and on ctrlNivel so the reload below uses it.
            _idEmpresa = idEmpresa;
            ctrlNivel.IdEmpresa = idEmpresa;

            // The indicator is optional; when null, both the busy and the idle step are skipped.
            if (BussyIndicatorPantalla != null)
            {
                BussyIndicatorPantalla.IsBusy = true;
            }

            ctrlNivel.Recargar((s, a) =>
                                        {
                                            if (BussyIndicatorPantalla != null)
                                            {
                                                BussyIndicatorPantalla.IsBusy = false;
                                            }
                                            if (callBack != null)
                                                callBack.Invoke(s, new System.EventArgs());

                                        });
        }


        private void cargarCombos()
        {

        }


        public void Foco()
        {
            ctrlNivel.Foco();
        }


        public System.Windows.Controls.BusyIndicator BussyIndicatorPantalla
        {
            get { return _bussyIndicatorPantalla; }
            set { _bussyIndicatorPantalla = value; }
        }

        /// <summary>
        /// Has no backing field; it reads and writes LayoutRoot_Fuente.DataContext, so the getter
        /// assumes the DataContext holds a CentroCosto.
        /// </summary>
        public SuperADMINISTRADOR.UI.Core.CentroCosto CuentaContableActual
        {
            get
            {
                return (SuperADMINISTRADOR.UI.Core.CentroCosto)this.LayoutRoot_Fuente.DataContext;
            }
            set
            {
                this.LayoutRoot_Fuente.DataContext = value;
            }
        }

        /// <summary>
        /// Unlike CargarCuentas, setting this changes only the field and does not update ctrlNivel.
        /// </summary>
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        /// <summary>
        /// Resolved on each access by searching this control's ancestors for a Principal page.
        /// </summary>
        SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal { get { return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, ""); } }

    }
}

#pragma warning restore 1591
