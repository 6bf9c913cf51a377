/*
 * Drives the fixed-asset capture page. The user picks a company and branch, which rebuilds the
 * hierarchical asset level control plus four account selectors and a cost-centre selector. An
 * asset is then loaded into the bound DataContext, its depreciation figures are recalculated, and
 * it is saved through Pmanager. Loading is a chain of asynchronous callbacks:
 * RequestManager_FormComplete selects company and branch, RecargarControlNivel rebuilds every
 * level control in a fixed order, and ObtenerUltimaEntidad fetches an asset whose result passes
 * through Pmanager_ResultadoBusqueda to AsignarResultadoBusqueda. Saving runs
 * Pmanager_AntesGrabarEntidad, which checks that each selected account is last-level before
 * calling EjecutarGrabar; _tipoSubmit keeps the search-result handler idle until
 * DespuesGrabarEntidad resets it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Servicios;


namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class CapturaActivosFijos : PaginaBase
    {
        #region "Constructores"
        /// <summary>
        /// True until the first Loaded run finishes. Loaded can fire again when the page is
        /// re-added to the visual tree, and this flag keeps the bar, request and level-control
        /// handlers from being attached twice and the level combo from being filled twice.
        /// </summary>
        bool cargandoForma = true;

        /// <summary>
        /// idEntidad, when non-zero, is kept in _idEntidad and passed to the first
        /// ObtenerUltimaEntidad call, which clears it afterwards. Bar and request handlers are
        /// attached in Loaded rather than here because they need the PaginaBase ancestor, which
        /// Loaded checks for null.
        /// </summary>
        public CapturaActivosFijos(SuperADMINISTRADOR.UI.Home.Principal principal, int idEntidad=0)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(CapturaActivosFijos_Loaded);

            _principal = principal;
            // _tipoSubmit starts as Ninguno so the first search result is processed by
            // Pmanager_ResultadoBusqueda.
            _tipoSubmit = SuperADMINISTRADOR.UI.Contabilidad.Ref.Inflacionarias.TipoSubmitActivoFijo.Ninguno;

            _listINPC = new ListaINPC();
            _idEntidad = idEntidad;

            InicializarAP();

            // Opens the asset level-structure editor for the selected company; without a company
            // the user is warned and focus goes back to cboEmpresas. Closing the editor reloads
            // the current entity so the page reflects any structure change.
            lblPantallaEstructuraLineas.Hipervinculo_onClick += new EventHandler((s, a) => 
                {
                    if (cboEmpresas.SelectedId == 0)
                    {
                        CajaAlerta.Mostrar("Debe seleccionar una Empresas.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            cboEmpresas.Foco(100);
                        });
                        return;
                    }

                    PopupEstructuraNivel popupEstructura = new PopupEstructuraNivel(enumTipoNivel.ActivosFijos, 0, cboEmpresas.SelectedId, 0);
                    popupEstructura.CerrarEstructuraCodigos += new EventHandler((ss, aa) => { ObtenerUltimaEntidad(); });
                    popupEstructura.Show();
                });

            cboEmpresas.Hipervinculo_onClick += new EventHandler((s, a) =>
                {
                    // The hyperlink on each combo opens the matching catalogue screen.
                    Principal.AbrirPantalla("Empresas");
                });

            // Changing company refilters the branches to that company and then focuses the branch
            // combo; the level controls are rebuilt only once a branch is chosen.
            cboEmpresas.ElementoSeleccionado += new EventHandler((s, a) =>
                {
                    RecargarSucursales(cboEmpresas.SelectedId, new EventHandler((ss, aa) =>
                    {
                        cboSucursales.Foco(100);
                    }));
                });

            cboSucursales.Hipervinculo_onClick += new EventHandler((s, a) =>
                {
                    Principal.AbrirPantalla("Sucursales");
                });

            // Choosing a branch rebuilds the asset level control and the account selectors for the
            // company and branch pair; the callback clears the busy indicator that
            // RecargarControlNivel turned on and focuses the first asset level.
            cboSucursales.ElementoSeleccionado += new EventHandler((s, a) =>
                {
                    RecargarControlNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, new EventHandler((sss,aaa)=>{ busy_captura_activos_fijos.IsBusy = false;
                                                                                                        controlNivelActivosFijos.ObtenerControlPorNivel(1).Foco(100); }));
                });

            // Value 1 in cboActivoFijoNivel hides the last-level and additional-information tabs;
            // any other value shows them (see MostrarOcultarDetalleActivoFijo).
            cboActivoFijoNivel.ElementoSeleccionado += new EventHandler((s, a) =>
                {
                    Cambio_cboActivoFijoNivel(true);
                });

            // Placeholder asset bound before any load: it carries the session company and branch,
            // and NivelActivoFijo 2, which matches the second item added by cargarCombos.
            ActivoFijoActual = new ActivoFijo{ Empresa= new EmpresaDTO{ Id = principal.DatosConexion.idEmpresa}
                                             , Sucursal = new SucursalDTO{ Id = principal.DatosConexion.idSucursal}
                                             , NivelActivoFijo = 2};

            // Marking the button-down event handled stops it bubbling to the button's ancestors;
            // the breakdown is opened on button-up instead.
            btnDesglose.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
           {
               a.Handled = true;
           });

            // Recalculates before showing the breakdown; the popup is skipped when Calcular
            // returns an empty list, which happens when PermiteCalculoDesglose fails.
            btnDesglose.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
          {
              ListaActivoFijoDesgloseDepreciacion _lista = Calcular();
              if(_lista.Count > 0)new PopupDesgloseDepreciacion( _lista).Show();
          });

            // Each of these controls recomputes the derived figures when it loses focus, so
            // editing dates, amounts, rate or life refreshes the results at once.
            List<ControlBase> controlCalculada = new List<ControlBase> { txtFecha, txtFechaAdquisicion, txtPolizaAdquisicion, txtPolizaAdquisicionFecha, txtFechaBaja, txtPolizaBaja, txtPolizaBajaFecha, txtImporteDeducible, txtDepreciacionAnual, txtVidaUtil, txtImporteReposicion, txtDepreciacionAcumuladaEjercicioAnterior, txtNoDeducible, txtValorTotal, txtDeduccionInmediata, txtMesEjercicio, txtImporteEjercicio, txtImporteActualizada, txtDepreciacionAcumuladaEjercicioActual, txtPorDepreciar};
            foreach (ControlBase _c in controlCalculada)
            {
                _c.LostFocus += new RoutedEventHandler(txt_LostFocus);
            }

            // After the last cost-centre level, focus jumps to the Save button of the button bar.
            ctrlNivelCentroICG.PerdioFocoUltimoNivel += new EventHandler((s, a) =>
            {
                PaginaBase.ObtenerBarraBotones().FocoBoton = enumTipoBoton.Guardar;
                PaginaBase.ObtenerBarraBotones().EnviarFoco();
            });

            // Each selector raises NombreNivelSeleccionado with the chosen name as sender, and
            // that name is copied into the label beside it.
            ctrlNivelCargoGastos.NombreNivelSeleccionado += new EventHandler((s, a) => { lblCuentaCargoGastosNombre.Text = s.ToString(); });
            ctrlNivelAbonoDepreciacionAcumulada.NombreNivelSeleccionado += new EventHandler((s, a) => { lblCuentaAbonoDepreciacionAcumuladaNombre.Text = s.ToString(); });
            ctrlNivelCargoActualizada.NombreNivelSeleccionado += new EventHandler((s, a) => { lblCuentaCargoActualizadaNombre.Text = s.ToString(); });
            ctrlNivelAbonoActualizada.NombreNivelSeleccionado += new EventHandler((s, a) => { lblCuentaAbonoActualizadaNombre.Text = s.ToString(); });
            ctrlNivelCentroICG.NombreNivelSeleccionado += new EventHandler((s, a) => { lblCentroICGNombre.Text = s.ToString(); });

            // Moving forward past txtDeduccionInmediata switches to tab index 1, whose
            // SelectionChanged handler then focuses txtAutorizo.
            txtDeduccionInmediata.OnControlAdelante += new EventHandler((s, a) =>
            {
                pnlUltimoNivel.SelectedIndex = 1;
            });

            // Moving forward past txtResguardante5 selects tab index 2.
            txtResguardante5.OnControlAdelante += new EventHandler((s, a) =>
            {
                pnlUltimoNivel.SelectedIndex = 2;
            });

            // A second handler on the same event runs after the one above: with text in
            // txtResguardante5 it focuses txtApartirDe5, otherwise it selects tab index 2.
            txtResguardante5.OnControlAdelante += new EventHandler((s, a) => 
            {
                if (string.IsNullOrEmpty(txtResguardante5.Text)) pnlUltimoNivel.SelectedIndex = 2;
                else txtApartirDe5.Foco(100);
            });

            // Each tab change puts focus on that tab's first field: index 1 goes to txtAutorizo,
            // index 2 to the first account selector; index 0 leaves focus unchanged.
            pnlUltimoNivel.SelectionChanged += new SelectionChangedEventHandler((s, a) => 
                {
                    switch (pnlUltimoNivel.SelectedIndex)
                    {
                        case 1:             //Informacion Adicional
                            txtAutorizo.Foco(100);
                            break;
                        case 2:             //Afectacion Contable
                            ctrlNivelCargoGastos.Foco(100);
                            break;
                    }
                });
        }

        private void CapturaActivosFijos_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                // PaginaBase is resolved from the visual ancestors and can be null, in which case
                // none of the bar, print or request handlers are attached.
                if (PaginaBase != null)
                {
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.AyudaPagina = "Ayuda08-03-2Contabilidad-CapturaActivoFijo.htm";
                    PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(CapturaActivosFijos_btnNuevo_onClickNormal);
                    PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += new EventHandler(CapturaActivosFijos_btnEliminar_onClick);
                    // Undo discards edits by reloading the entity for the current company and
                    // branch.
                    PaginaBase.ObtenerBarraBotones().btnDeshacer_onClick += new EventHandler((s, a) => { ObtenerUltimaEntidad(); });
                    // ControlAnterior and ControlSiguiente link the cost-centre selector and the
                    // button bar, so keyboard navigation moves between them in both directions.
                    PaginaBase.ObtenerBarraBotones().ControlAnterior = ctrlNivelCentroICG;
                    PaginaBase.ObtenerBarraBotones().FocoBoton = enumTipoBoton.Guardar;
                    // The four navigation buttons map to BuscarActivo codes 1 first, 2 previous, 3
                    // next and 4 last.
                    PaginaBase.ObtenerBarraBotones().btnPrimero_onClick += new EventHandler((s, a) => { BuscarActivo(1); });
                    PaginaBase.ObtenerBarraBotones().btnAnterior_onClick += new EventHandler((s, a) => { BuscarActivo(2); });
                    PaginaBase.ObtenerBarraBotones().btnSiguiente_onClick += new EventHandler((s, a) => { BuscarActivo(3); });
                    PaginaBase.ObtenerBarraBotones().btnUltimo_onClick += new EventHandler((s, a) => { BuscarActivo(4); });
                    ctrlNivelCentroICG.ControlSiguiente = PaginaBase.ObtenerBarraBotones();
                }

                // Enter in a level combo may prefill the level name; see
                // controlNivelActivosFijos_KeyDownNivel.
                controlNivelActivosFijos.KeyDownNivel += new KeyEventHandler(controlNivelActivosFijos_KeyDownNivel);

                // The level control shares this page's Pmanager.
                controlNivelActivosFijos.PManager = Pmanager;
                // After a level is deleted, the controls are rebuilt and the entity is reloaded.
                // CapturaActivosFijos_btnEliminar_onClick sets _idEntidad beforehand, so that
                // reload receives the parent level's id.
                controlNivelActivosFijos.DespuesEliminarNivel += new EventHandler((s, a) => { RecargarControlNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, new EventHandler((ss, aa) => { ObtenerUltimaEntidad(); })); });
                cargarCombos();
                // The INPC list arrives asynchronously; until it does, ObtenerINPCFecha returns 0
                // and the update factor stays 0.
                ObtenerListaINPC();
                cargandoForma = false;
            }
        }

        #endregion "Constructores"

        #region "Navegacion"

        private void CapturaActivosFijos_btnPrimero_onClick(object sender, EventArgs e)
        {
            // Moves the level control to its first entry and then shows the resulting entity; the
            // next three methods do the same for previous, next and last.
            controlNivelActivosFijos.NavegarPrimero(new EventHandler((s, a) => { AsignarResultadoBusqueda(); }));
        }

        private void CapturaActivosFijos_btnAnterior_onClick(object sender, EventArgs e)
        {
            controlNivelActivosFijos.NavegarAnterior(new EventHandler((s, a) => { AsignarResultadoBusqueda(); }));
        }

        private void CapturaActivosFijos_btnSiguiente_onClick(object sender, EventArgs e)
        {
            controlNivelActivosFijos.NavegarSiguiente(new EventHandler((s, a) => { AsignarResultadoBusqueda(); }));
        }

        private void CapturaActivosFijos_btnUltimo_onClick(object sender, EventArgs e)
        {
            controlNivelActivosFijos.NavegarUltimo(new EventHandler((s, a) => { AsignarResultadoBusqueda(); }));
        }
        
        /// <summary>
        /// The current asset is the DataContext of LayoutRoot_Fuente. Assigning a new object
        /// rebinds every field in the form, and reading it returns whatever the bindings have
        /// written back.
        /// </summary>
        public ActivoFijo ActivoFijoActual
        {
            get { return (ActivoFijo)LayoutRoot_Fuente.DataContext; }
            set
            {
                LayoutRoot_Fuente.DataContext = value;
            }
        }

        private Home.Principal _principal;
        public Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        PaginaBase PaginaBase
        {
            // Looked up on each access by asking AdministradorPersistencia for the PaginaBase
            // ancestor; the as-cast yields null when the result is not a PaginaBase.
            get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "") as PaginaBase; }
        }

        /// <summary>
        ///  2. Metodo que inicializa los parametros de comportamiento para la forma.
        /// </summary>
        private void InicializarAP()
        {
            //Inicializar propiedades
            Pmanager.Busy = busy_captura_activos_fijos;
            // Pmanager builds and lists entities of these types; ControlFoco and ControlClave are
            // left empty.
            Pmanager.TipoEntidad = typeof(ActivoFijo);
            Pmanager.TipoEntidadLista = typeof(ListaActivoFijo);
            Pmanager.ControlFoco = "";
            Pmanager.ControlClave = "";

            //Eventos de la forma
            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler(Pmanager_ResultadoObtenerBusquedaGenerica);
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            // After a save, the level controls are rebuilt and the date in txtFecha is stored as
            // the last typed date for the company's key. _tipoSubmit then returns to Ninguno and
            // the saved entity is shown again.
            Pmanager.DespuesGrabarEntidad += new EventHandler((s, a) => 
            {
                RecargarControlNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, new EventHandler((ss, aa) => 
                { 
                    DateTime? _ultimaFecha = txtFecha.Fecha;
                    // The company key comes from the selected combo item, so a company must be
                    // selected at this point.
                    ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(_ultimaFecha.Value,txtFecha.Fecha.Value, ((ConsultaGenerica)cboEmpresas.SelectedItem).Clave);
                    _tipoSubmit = SuperADMINISTRADOR.UI.Contabilidad.Ref.Inflacionarias.TipoSubmitActivoFijo.Ninguno;
                    AsignarResultadoBusqueda(); 
                }));
            });
        }

        /// <summary>
        ///  Metodo que se ejecuta antes de grabar la entidad.
        /// </summary>
        private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // For an existing record, the Id comes from the level control's current selection
            // rather than from the bound object.
            if (!PaginaBase.EsNuevoRegistro) ActivoFijoActual.Id = controlNivelActivosFijos.ObtenerIdSeleccionado(true);

            // A new asset below level 1 gets as parent the id that ObtenerIdSeleccionado(false)
            // returns, and a level-1 asset has no parent. An existing record below level 1 keeps
            // the Padre it already has.
            if (ActivoFijoActual.NumeroNivel > 1)
            {
                if (ActivoFijoActual.Id == 0) ActivoFijoActual.Padre = new ActivoFijo { Id = controlNivelActivosFijos.ObtenerIdSeleccionado(false) };
            }
            else ActivoFijoActual.Padre = null;

            // The save starts only when all five selectors pass
            // ValidarCuentasContablesSeleccionadas; a failing selector shows an error and this
            // callback never runs. _tipoSubmit becomes Grabar so that Pmanager_ResultadoBusqueda
            // ignores results until DespuesGrabarEntidad resets it.
            ValidarCuentasContablesSeleccionadas(new EventHandler((s, a) =>
            {
                Pmanager.EjecutarGrabar();
                _tipoSubmit = SuperADMINISTRADOR.UI.Contabilidad.Ref.Inflacionarias.TipoSubmitActivoFijo.Grabar;
            }));
        }

        /// <summary>
        ///  8. Metodo que se ejecuta al obtener los resultados del submit.
        /// </summary>
        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Runs only while no save is pending (_tipoSubmit is Ninguno).
            if (_tipoSubmit == SuperADMINISTRADOR.UI.Contabilidad.Ref.Inflacionarias.TipoSubmitActivoFijo.Ninguno)
            {
                busy_captura_activos_fijos.IsBusy = false;
                Pmanager.TotalRegistros();

                PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                
                // An existing asset supplies its own company and branch; a new one uses the combo
                // selections.
                int idEmpresa = ((ActivoFijo)Pmanager.Entidad).Id != 0 ? ((ActivoFijo)Pmanager.Entidad).Empresa.Id : cboEmpresas.SelectedId;
                int idSucursal = ((ActivoFijo)Pmanager.Entidad).Id != 0 ? ((ActivoFijo)Pmanager.Entidad).Sucursal.Id : cboSucursales.SelectedId;
                // For a new asset, a parent from another company or branch is dropped, zero ids
                // fall back to the session company and branch, and fresh DTOs carrying only those
                // ids are attached.
                if (((ActivoFijo)Pmanager.Entidad).Id == 0)
                {
                    if (((ActivoFijo)Pmanager.Entidad).Padre != null && ((ActivoFijo)Pmanager.Entidad).Padre.Empresa != null && ((ActivoFijo)Pmanager.Entidad).Padre.Sucursal != null)
                    {
                        if (((ActivoFijo)Pmanager.Entidad).Padre.Empresa.Id != idEmpresa || ((ActivoFijo)Pmanager.Entidad).Padre.Sucursal.Id != idSucursal)
                        {
                            ((ActivoFijo)Pmanager.Entidad).Padre = null;
                        }
                    }

                    idEmpresa = idEmpresa == 0 ? Principal.DatosConexion.idEmpresa : idEmpresa;
                    idSucursal = idSucursal == 0 ? Principal.DatosConexion.idSucursal : idSucursal;
                    ((ActivoFijo)Pmanager.Entidad).Empresa = new EmpresaDTO { Id = idEmpresa };
                    ((ActivoFijo)Pmanager.Entidad).Sucursal = new SucursalDTO { Id = idSucursal };
                }
                // Any id still 0 is taken from the entity itself.
                idEmpresa = idEmpresa == 0 ? ((ActivoFijo)Pmanager.Entidad).Empresa.Id : idEmpresa;
                idSucursal = idSucursal == 0 ? ((ActivoFijo)Pmanager.Entidad).Sucursal.Id : idSucursal;
            
                // When the asset belongs to a branch other than the one selected, the combos are
                // switched and all level controls are rebuilt before display. For example,
                // reaching an asset of branch 7 while branch 3 is selected sets its company,
                // reloads branches, selects 7 and then rebuilds. Otherwise the entity is shown
                // directly.
                if (idSucursal != cboSucursales.SelectedId)
                {
                    cboEmpresas.SelectedId = idEmpresa;
                    RecargarSucursales(idEmpresa, new EventHandler((s, a) =>
                    {
                        cboSucursales.SelectedId = idSucursal;
                        controlNivelActivosFijos.RecargarNiveles = true;
                        RecargarControlNivel(idEmpresa, idSucursal, new EventHandler((ss, aa) => { AsignarResultadoBusqueda(); }));
                    }));
                }
                else AsignarResultadoBusqueda();
            }
        }
        /// <summary>
        ///  5. Evento del cuado de Busqueda.
        /// </summary>
        private void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, EventArgs e)
        {
            // Shows the generic search popup over this page's Pmanager; the exit handler does
            // nothing extra.
            BusquedaGenerica popupBuscar = ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)sender, "Contabilidad - Activos Fijos");
            popupBuscar.clickBotonSalir += ((s, a) => { });
        }

        /// <summary>
        ///  11. Metodo que busca el primer, ultimo, siguiente o anterior Activo
        /// </summary>
        /// <param name="tipo">1.- Inicio, 2.- Anterior, 3.- Siguiente, 4.- Ultimo</param>
        private void BuscarActivo(int tipo,int idEmpresa=0, int idSucursal = 0, int idActivo = 0, EventHandler callback = null)
        {
            // Pending edits are checked first. Zero arguments default to the selected company and
            // branch and to the current asset's Id. With a callback, the found entity is handed to
            // it and Pmanager is left untouched; without one, the entity goes through the normal
            // search-result path.
            ValidaNavegacion(delegate(object vs, EventArgs va)
           {
               if (idEmpresa == 0) idEmpresa = cboEmpresas.SelectedId;
               if (idSucursal == 0) idSucursal = cboSucursales.SelectedId;
               if (idActivo == 0) idActivo = ActivoFijoActual.Id;

               ServiciosActivoFijo.BuscarActivo(tipo, idEmpresa, idSucursal, idActivo, new EventHandler((s, a) =>
                   {
                       if (callback != null)
                       {
                           callback(s, new EventArgs());
                           return;
                       }

                       // Entidad must be assigned first because Pmanager_ResultadoBusqueda reads
                       // the found asset from Pmanager.Entidad.
                       Pmanager.Entidad = s;
                       Pmanager_ResultadoBusqueda(s, new EventArgs());
                   }));
                });
        }

        /// <summary>
        /// When the button bar is in save mode, the user is asked first. Aceptar starts the save
        /// flow and the navigation is dropped, while Cancelar continues with the navigation without
        /// saving. Outside save mode the callback runs at once.
        /// </summary>
        private void ValidaNavegacion(EventHandler callback)
        {
            if (PaginaBase.ObtenerBarraBotones().EsGuardar)
            {
                CajaAlerta.Mostrar("¿Desea guardar el registro?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                {
                    if ((enumTipoBotonAlerta)s == enumTipoBotonAlerta.Aceptar)
                    {
                        Pmanager_AntesGrabarEntidad(null, new EventArgs());
                        return;
                    }
                    callback(null, new EventArgs());
                });
            }
            else callback(null, new EventArgs());
        }

        /// <summary>
        /// Validar que las cuentas seleccionadas tenga un ultimo nivel.
        /// </summary>
        private void ValidarCuentasContablesSeleccionadas(EventHandler callBack)
        {
            // Checks the five selectors one after another through nested callbacks, so each check
            // waits for the asynchronous child count of the previous one; the first failure ends
            // the chain.
            ValidaCuentaContableSeleccionada(ctrlNivelCargoGastos, delegate(object s, EventArgs a)
            {
                ValidaCuentaContableSeleccionada(ctrlNivelAbonoDepreciacionAcumulada, delegate(object ss, EventArgs aa)
               {
                   ValidaCuentaContableSeleccionada(ctrlNivelCargoActualizada, delegate(object sss, EventArgs aaa)
                  {
                      ValidaCuentaContableSeleccionada(ctrlNivelAbonoActualizada, delegate(object ssss, EventArgs aaaa)
                      {
                          ValidaCuentaContableSeleccionada(ctrlNivelCentroICG, new EventHandler((sssss,aaaaa)=>
                          {
                              // Only after every check passes are the selections copied to the
                              // asset. An id of 0 or less clears that account; otherwise a new
                              // object carrying just the Id is assigned.
                              ActivoFijoActual.CuentaCargoGasto = ctrlNivelCargoGastos.ObtenerIdSeleccionado() <= 0 ? null : new CuentaContable { Id = ctrlNivelCargoGastos.ObtenerIdSeleccionado() };
                              ActivoFijoActual.CuentaAbonoDepreciacion = ctrlNivelAbonoDepreciacionAcumulada.ObtenerIdSeleccionado() <= 0 ? null : new CuentaContable { Id = ctrlNivelAbonoDepreciacionAcumulada.ObtenerIdSeleccionado() };
                              ActivoFijoActual.CuentaCargoActualizada = ctrlNivelCargoActualizada.ObtenerIdSeleccionado() <= 0 ? null : new CuentaContable { Id = ctrlNivelCargoActualizada.ObtenerIdSeleccionado() };
                              ActivoFijoActual.CuentaAbonoActualizada = ctrlNivelAbonoActualizada.ObtenerIdSeleccionado() <= 0 ? null : new CuentaContable { Id = ctrlNivelAbonoActualizada.ObtenerIdSeleccionado() };
                              ActivoFijoActual.CentroICG = ctrlNivelCentroICG.ObtenerIdSeleccionado() <= 0 ? null : new CentroCosto { Id = ctrlNivelCentroICG.ObtenerIdSeleccionado() };                              

                              callBack(null, new EventArgs());
                          }));
                      });
                  });
               });
            });
        }

        /// <summary>
        /// Valida que la cuenta contable seleccionada tenga un ultimo nivel.
        /// </summary>
        private void ValidaCuentaContableSeleccionada(ctrlNivel control, EventHandler callBack)
        {
            // An empty selection (id 0 or less) passes. A selected account passes only when its
            // child count is 0; with children, an error is shown, focus returns to the selector
            // and the callback is not called.
            if (control.ObtenerIdSeleccionado() > 0)
            {
                control.ObtenerNumeroHijos(control.ObtenerIdSeleccionado(), delegate(object s, EventArgs a)
                {
                    // The callback's sender holds the child count.
                    int numeroHijos = Convert.ToInt32(s);
                    if (numeroHijos > 0)
                    {
                        CajaAlerta.Mostrar("La Cuenta no es último nivel, favor de seleccionar hasta el ultimo nivel", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            control.Foco(100);
                        });
                    }
                    else callBack(null, new EventArgs());
                });
            }
            else callBack(null, new EventArgs());
        }

        #endregion "Navegacion"

        #region "Recargas de Controles"

        /// <summary>
        /// Recarga la lista de sucursales dependientes del cbo Empresas.
        /// </summary>
        /// <param name="idEmpresa">Id de Empresa.</param>
        private void RecargarSucursales(int idEmpresa, EventHandler _callback = null)
        {
            // Filters the branch combo to the given company; the optional callback receives this
            // page as sender once the reload completes.
            cboSucursales.Recargar("entidad.Empresa.Id=" + idEmpresa.ToString(), new EventHandler((ss, aa) =>
            {
                if (_callback != null) _callback(this, new EventArgs());
            }));
        }

        private void txt_LostFocus(object sender, RoutedEventArgs e)
        {
            // Any calculated field losing focus recomputes everything; the returned breakdown is
            // discarded.
            Calcular();
        }

        /// <summary>
        /// Recomputes the depreciation figures shown on the page and returns the breakdown for
        /// ValorTotal. txtFecha, filled from the last typed date when empty, fixes the calculation
        /// year and month. One table is built for ImporteDeducible minus DeduccionInmediata, used
        /// for the updated amount, and another for ImporteDeducible plus NoDeducible, used for the
        /// year's depreciation. No field is written unless PermiteCalculoDesglose passes.
        /// </summary>
        private ListaActivoFijoDesgloseDepreciacion Calcular()
        {
            if (txtFecha.Fecha == null)
            {
                rptContabilidadUltimaFechaUI _ultimaFecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
                txtFecha.Fecha = _ultimaFecha.FechaInicio;
            }
            int _anioDepreciacion = txtFecha.Fecha.Value.Year;
            int _mesDepreciacion = txtFecha.Fecha.Value.Month;

            ListaActivoFijoDesgloseDepreciacion _listaAntiguos = new ListaActivoFijoDesgloseDepreciacion();
            ListaActivoFijoDesgloseDepreciacion _listaNuevos = new ListaActivoFijoDesgloseDepreciacion();
            if (PermiteCalculoDesglose())
            {
                // Only a positive amount produces this table; otherwise it stays empty and the
                // updated amount is 0.
                decimal _totalImporteDepreciarAntiguos = ActivoFijoActual.ImporteDeducible - ActivoFijoActual.DeduccionInmediata;
                if (_totalImporteDepreciarAntiguos > 0) _listaAntiguos = ObtenerDesglose(_totalImporteDepreciarAntiguos, _anioDepreciacion);

                decimal _totalImporteDepreciarNuevos = ActivoFijoActual.ImporteDeducible + ActivoFijoActual.NoDeducible;
                _listaNuevos = ObtenerDesglose(_totalImporteDepreciarNuevos, _anioDepreciacion);

                //Si no se ingreso una Depreciacion Acumulada la calculo de forma automatica.
                if (!ActivoFijoActual.DepreciacionAcumuladaManual)
                {
                    // Unless the user typed it, the accumulated depreciation is the Acumulado of
                    // the previous year's row. With txtFecha in May 2022 it comes from the 2021
                    // row, and it is 0 when no such row exists.
                    ActivoFijoActual.DepreciacionAcumulada = 0;
                    if (_listaNuevos.Where(f => f.Clave == _anioDepreciacion - 1).ToList().Count == 1)
                        ActivoFijoActual.DepreciacionAcumulada = _listaNuevos.Where(f => f.Clave == _anioDepreciacion - 1).ToList()[0].Acumulado;
                }
               
                DateTime _fechaMedia = DateTime.Now;
                // txtFechaAdquisicion has a value here because PermiteCalculoDesglose passed.
                decimal _inpcFechaImporte = ObtenerINPCFecha(txtFechaAdquisicion.Fecha.Value);
                // The mid-period date is 31 December of the previous year for January; otherwise
                // it is day 1 of month/2 with integer division, so May (5) gives February and June
                // (6) gives March.
                if (txtFecha.Fecha.Value.Month == 1) _fechaMedia = new DateTime(_anioDepreciacion - 1, 12, DateTime.DaysInMonth(_anioDepreciacion - 1, 12));
                else _fechaMedia = new DateTime(_anioDepreciacion, _mesDepreciacion / 2, 1);

                decimal _inpcFechaMedia = ObtenerINPCFecha(_fechaMedia);

                // The factor is the mid-period INPC over the acquisition INPC, left at 0 when
                // either value is missing.
                decimal _factor = 0;
                if (_inpcFechaMedia > 0 && _inpcFechaImporte > 0) _factor = _inpcFechaMedia / _inpcFechaImporte;

                // Truncates, without rounding, the factor to four decimals by cutting its text
                // after the period, so 1.23456 becomes 1.2345; shorter fractions are kept as they
                // are.
                if (_factor.ToString().Contains("."))
                    _factor = Convert.ToDecimal(string.Format("{0}.{1}", _factor.ToString().Split('.')[0], _factor.ToString().Split('.')[1].Length >= 4 ? _factor.ToString().Split('.')[1].Substring(0, 4) : _factor.ToString().Split('.')[1]));


                lblINPC.Text = string.Format("INPC Adquisición = {0} Medio {1} = {2} Factor = {3}", _inpcFechaImporte.ToString("#,##0.00####"),_fechaMedia.ToString("MMyyyy"),_inpcFechaMedia.ToString("#,##0.00####"),_factor.ToString("#,##0.00####"));

                int _mesejercicio = 0;
                decimal _importeEjercicio = 0;
                decimal _historico = 0;
                decimal _importeActualizado = 0;
                decimal _depreciacionAcumuladaEjercicioActual = 0;
                decimal _importePorDepreciar = 0;

                //Importe del Ejercicio Actual
                if (_listaNuevos.Where(f => f.Clave == _fechaMedia.Year).ToList().Count > 0)
                {
                    // The year's depreciation needs rows for both the mid-period year and the
                    // calculation year. It sums the calculation year's months from January through
                    // txtFecha's month; each row has twelve Detalle entries, so the index stays in
                    // range. At 100 per month with txtFecha in March the sum is 300.
                    if (_listaNuevos.Where(f => f.Clave == _anioDepreciacion).ToList().Count > 0)
                    {
                        var _row = _listaNuevos.Where(f => f.Clave == _anioDepreciacion).ToList()[0];
                        _mesejercicio = txtFecha.Fecha.Value.Month;
                        for (int i = 0; i < txtFecha.Fecha.Value.Month; i++)
                        {
                            _importeEjercicio += _row.Detalle[i].Importe;
                        }

                       // Accumulated to date is the prior accumulated amount plus this year's
                       // months, and the amount still to depreciate is ImporteDeducible minus
                       // that.
                       _depreciacionAcumuladaEjercicioActual = ActivoFijoActual.DepreciacionAcumulada + _importeEjercicio;
                       _importePorDepreciar = ActivoFijoActual.ImporteDeducible - _depreciacionAcumuladaEjercicioActual;
                    }
                }
                //Actualizada
                if (_listaAntiguos.Where(f => f.Clave == _anioDepreciacion).ToList().Count > 0)
                {
                    // The updated amount sums the first table's months up to the calculation month
                    // and multiplies by the factor; 300 of historical depreciation with factor
                    // 1.0500 gives 315.
                    var _row = _listaAntiguos.Where(f => f.Clave == _anioDepreciacion).ToList()[0];
                    for (int i = 0; i < _mesDepreciacion; i++)
                    {
                        _historico += _row.Detalle[i].Importe;
                    }
                    _importeActualizado = _historico * _factor;
                }

                // Results are written as text with two decimals; txtMesEjercicio shows 0 when no
                // row exists for the calculation year.
                txtValorTotal.Text = _totalImporteDepreciarNuevos.ToString("#,##0.00");
                txtMesEjercicio.Text = _mesejercicio.ToString();
                txtImporteEjercicio.Text = _importeEjercicio.ToString("#,##0.00");
                txtImporteActualizada.Text = _importeActualizado.ToString("#,##0.00");
                txtDepreciacionAcumuladaEjercicioActual.Text = _depreciacionAcumuladaEjercicioActual.ToString("#,##0.00");
                txtPorDepreciar.Text = _importePorDepreciar.ToString("#,##0.00");
            }

            // The returned breakdown uses ValorTotal from the bound asset, not the tables built
            // above, and is empty when PermiteCalculoDesglose fails.
            return ObtenerDesglose(ActivoFijoActual.ValorTotal, _anioDepreciacion);
        }

        /// <summary>
        /// Builds a straight-line schedule with one row per year (Clave and Id are the year) and
        /// twelve monthly Detalle entries. The monthly amount is total × annual rate / 100 / 12,
        /// rounded to two decimals. Depreciation starts the month after acquisition, and rows are
        /// added until the accumulated amount reaches the total; the final month takes whatever
        /// remains. Returns an empty list when PermiteCalculoDesglose fails.
        /// </summary>
        private ListaActivoFijoDesgloseDepreciacion ObtenerDesglose(decimal _totalImporteDepreciar, int anioDepreciacion)
        {
            ListaActivoFijoDesgloseDepreciacion _resultado = new ListaActivoFijoDesgloseDepreciacion();

            if (PermiteCalculoDesglose())
            {
                DateTime fechaAdquisicion = Convert.ToDateTime(txtFechaAdquisicion.Fecha.Value);
                // 12,000 at 10% gives 12,000 × 0.10 / 12 = 100.00 per month; formatting to two
                // decimals and parsing back rounds the value.
                decimal _importePeriodoAntiguo = Convert.ToDecimal((_totalImporteDepreciar * (ActivoFijoActual.DepreciacionAnual / 100) / 12).ToString("###0.00"));
                // An asset acquired in October 2020 starts in November 2020; one acquired in
                // December 2020 starts in January 2021.
                int _mesInicio = ActivoFijoActual.FechaAdquisicion.Value.Month != 12 ? ActivoFijoActual.FechaAdquisicion.Value.Month + 1 : 1;
                int _anioInicio = ActivoFijoActual.FechaAdquisicion.Value.Month != 12 ? ActivoFijoActual.FechaAdquisicion.Value.Year : ActivoFijoActual.FechaAdquisicion.Value.Year + 1;

                ActivoFijoDesgloseDepreciacion _objetoAntiguo = new ActivoFijoDesgloseDepreciacion { Clave = _anioInicio, Acumulado = 0, Depreciacion = 0, Id = _anioInicio, Pendiente = _totalImporteDepreciar, Detalle = new ListaActivoFijoDesgloseDepreciacionDetalle() };

                // Months before the start month are filled with zero so every row has twelve
                // entries.
                for (int i = 1; i < _mesInicio; i++)
                {
                    _objetoAntiguo.Detalle.Add(new ActivoFijoDesgloseDepreciacionDetalle { Id = i, Clave = i, Nombre = Tools.ObtenerMesNombre(i, false), Importe = 0 });
                }

                // The loop index is reset inside the body, to 0 at a year end or moved on in the
                // final month, so one loop walks across several years.
                for (int i = _mesInicio; i < 13; i++)
                {
                    _objetoAntiguo.Detalle.Add(new ActivoFijoDesgloseDepreciacionDetalle { Id = i, Clave = i, Nombre = Tools.ObtenerMesNombre(i, false), Importe = _importePeriodoAntiguo });

                    _objetoAntiguo.Depreciacion += _importePeriodoAntiguo;
                    // At the end of the year before the calculation year, a manually entered
                    // accumulated depreciation replaces the computed totals, so later rows
                    // continue from the user's figure.
                    if (i == 12 && _anioInicio == anioDepreciacion - 1 && ActivoFijoActual.DepreciacionAcumuladaManual)
                    {
                        _objetoAntiguo.Acumulado = ActivoFijoActual.DepreciacionAcumulada;
                        _objetoAntiguo.Pendiente = _totalImporteDepreciar - ActivoFijoActual.DepreciacionAcumulada;
                    }
                    else
                    {
                        _objetoAntiguo.Acumulado += _importePeriodoAntiguo;
                        _objetoAntiguo.Pendiente -= _importePeriodoAntiguo;
                    }

                    // Stops when one more monthly amount would reach or pass the total. In the
                    // 12,000 example, months run from November 2020 to September 2030 (11,900
                    // accumulated), then October 2030 takes the remaining 100, and November and
                    // December are zero.
                    if (_objetoAntiguo.Acumulado + _importePeriodoAntiguo >= _totalImporteDepreciar)
                    {
                        _resultado.Add(_objetoAntiguo);

                        // The remaining amount goes to the next month. If the stop happened in
                        // December, the finished year is already in the list and a new year row is
                        // started with January holding the remainder.
                        if (_objetoAntiguo.Pendiente > 0)
                        {
                            //Items que quedaron pendientes
                            if (i == 12)
                            {
                                _anioInicio = _anioInicio + 1;

                                _objetoAntiguo = new ActivoFijoDesgloseDepreciacion { Clave = _anioInicio, Acumulado = _objetoAntiguo.Acumulado, Depreciacion = 0, Id = _anioInicio, Pendiente = _objetoAntiguo.Pendiente, Detalle = new ListaActivoFijoDesgloseDepreciacionDetalle() };

                                i = 1;
                            }
                            else
                            {
                                i = i + 1;
                            }

                            _objetoAntiguo.Detalle.Add(new ActivoFijoDesgloseDepreciacionDetalle { Id = i, Clave = i, Nombre = Tools.ObtenerMesNombre(i, false), Importe = _objetoAntiguo.Pendiente });

                            _objetoAntiguo.Depreciacion += _objetoAntiguo.Pendiente;
                            _objetoAntiguo.Acumulado += _objetoAntiguo.Pendiente;
                            _objetoAntiguo.Pendiente -= _objetoAntiguo.Pendiente;
                            // A row started here for January is not in the list yet, so it is
                            // added; in the other case the current row was already added above.
                            if (i == 1) _resultado.Add(_objetoAntiguo);
                        }

                        // Pads the months after the last charged month with zero.
                        for (int j = i + 1; j < 13; j++)
                        {
                            _objetoAntiguo.Detalle.Add(new ActivoFijoDesgloseDepreciacionDetalle { Id = j, Clave = j, Nombre = Tools.ObtenerMesNombre(j, false), Importe = 0 });
                        }

                        break;
                    }
                    else if (i == 12)
                    {
                        _resultado.Add(_objetoAntiguo);

                        _anioInicio = _anioInicio + 1;

                        _objetoAntiguo = new ActivoFijoDesgloseDepreciacion { Clave = _anioInicio, Acumulado = _objetoAntiguo.Acumulado, Depreciacion = 0, Id = _anioInicio, Pendiente = _objetoAntiguo.Pendiente, Detalle = new ListaActivoFijoDesgloseDepreciacionDetalle() };

                        i = 0;
                    }
                }
            }

            return _resultado;
        }
        
        /// <summary>
        /// Valida si tiene los datos suficientes para mostrar el Desglose.
        /// </summary>
        /// <returns></returns>
        private bool PermiteCalculoDesglose()
        {
            // True only when the acquisition date is set and both the deductible amount and the
            // annual rate parse as decimals greater than zero. Calcular and ObtenerDesglose both
            // depend on it before reading txtFechaAdquisicion.Fecha.Value.
            bool _resultado = false;
            decimal _importeDeducible =0;
            decimal _porcentajeDepreciacion = 0;

            if (txtFechaAdquisicion.Fecha != null &&
                decimal.TryParse(txtImporteDeducible.Text, out _importeDeducible) && 
                decimal.TryParse(txtDepreciacionAnual.Text, out _porcentajeDepreciacion) && _importeDeducible > 0 && _porcentajeDepreciacion > 0) _resultado = true;

            return _resultado;
        }

        /// <summary>
        /// Finds the INPC row whose Clave is the year and reads, by reflection, the property named
        /// by Tools.ObtenerMesNombre for the month; returns 0 when no row matches the year.
        /// </summary>
        private decimal ObtenerINPCFecha(DateTime _fecha)
        {
            decimal _valorINPCFecha = 0;
            foreach (INPC _itemINPC in _listINPC)
            {
                if (_itemINPC.Clave == _fecha.Year)
                {
                    _valorINPCFecha = Convert.ToDecimal(_itemINPC.GetType().GetProperty(Tools.ObtenerMesNombre(_fecha.Month, false)).GetValue(_itemINPC, null));
                    break;
                }
            }

            return _valorINPCFecha;
        }
        #endregion "Recargas de Controles"

        #region "Eventos Captura de Datos a la Pantalla"

        private void Cambio_cboActivoFijoNivel(bool enviarFoco)
        {
            // Selection 1 hides the detail tabs; any other value, including 0, shows them.
            MostrarOcultarDetalleActivoFijo(cboActivoFijoNivel.SelectedId == 1 ? false : true, enviarFoco);
        }

        private void MostrarOcultarDetalleActivoFijo(bool _mostrar, bool enviarFoco)
        {
            // Hiding also switches to tab index 2 so the accounting selectors stay reachable, and
            // showing returns to index 0. Focus moves only when enviarFoco is true, which the
            // combo handler passes and AsignarResultadoBusqueda does not.
            TabUltimoNivel.Visibility = _mostrar ? Visibility.Visible : Visibility.Collapsed;
            TabInformacionAdicional.Visibility = _mostrar ? Visibility.Visible : Visibility.Collapsed;

            pnlUltimoNivel.SelectedIndex = _mostrar ? 0 : 2;

            if (enviarFoco) 
            {
                if (_mostrar) txtFecha.Focus();
                else ctrlNivelCargoGastos.Foco(100);
            }
        }

        #endregion

        #region "Imprimir"

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Opens the print window for the selected company's numeric key, so a company item
            // must be selected.
            new CapturaActivosFijosImpresion(_principal,((ConsultaGenerica)cboEmpresas.SelectedItem).ClaveNumero).Show();
        }
        #endregion

        #region "Metodos Internos"

        private void ObtenerUltimaEntidad()
        {
            // Loads an existing asset for the selected company and branch, passing _idEntidad; the
            // completion callback clears _idEntidad so a requested id is used for one load only.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.Existente, 0, string.Format("Empresa.Id={0}|Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), busy_captura_activos_fijos, new EventHandler((s, a) => { _idEntidad = 0; }), _idEntidad);
        }

        private void AsignarResultadoBusqueda()
        {
            // Shows Pmanager.Entidad: rebinds the form, resets the button bar, positions the asset
            // level control, and sets the level combo and tab visibility. It then loads the five
            // selectors with their ids and names, recalculates, and resizes the page.
            busy_captura_activos_fijos.IsBusy = false;

            ActivoFijoActual = (ActivoFijo)Pmanager.Entidad;
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

            controlNivelActivosFijos.RecargarNiveles = true;
            // An existing asset is positioned in the level control, and focus goes to the level
            // below it when that control exists. A new asset takes the current level as its
            // NumeroNivel, clears the combos from that level and focuses txtNombreNivel.
            if (((ActivoFijo)ActivoFijoActual).Id != 0)
            {
                controlNivelActivosFijos.AsignarNivelEdicion(((ActivoFijo)(ActivoFijo)Pmanager.Entidad).Id, 0, true, new EventHandler((s, a) =>
                {
                    if (controlNivelActivosFijos.ObtenerControlPorNivel(((ActivoFijo)ActivoFijoActual).NumeroNivel + 1) != null) controlNivelActivosFijos.ObtenerControlPorNivel(((ActivoFijo)ActivoFijoActual).NumeroNivel + 1).Foco(100);
                }), false);
            }
            else
            {
                ((ActivoFijo)ActivoFijoActual).NumeroNivel = controlNivelActivosFijos.ObtenerNivelActual();
                controlNivelActivosFijos.LimpiarCombosDesdeNivel(((ActivoFijo)ActivoFijoActual).NumeroNivel, false);
                txtNombreNivel.Foco();
            }
            cboActivoFijoNivel.SelectedId = ActivoFijoActual.NivelActivoFijo;
            Cambio_cboActivoFijoNivel(false);

            // Each selector is positioned on the stored id, or 0 to clear it, and its label shows
            // the stored name or stays empty.
            ctrlNivelCargoGastos.ObtenerLineaPorId(ActivoFijoActual.CuentaCargoGasto != null ? ActivoFijoActual.CuentaCargoGasto.Id : 0, false);
            lblCuentaCargoGastosNombre.Text = ActivoFijoActual.CuentaCargoGasto != null ? ActivoFijoActual.CuentaCargoGasto.Nombre : "";

            ctrlNivelAbonoDepreciacionAcumulada.ObtenerLineaPorId(ActivoFijoActual.CuentaAbonoDepreciacion != null ? ActivoFijoActual.CuentaAbonoDepreciacion.Id : 0, false);
            lblCuentaAbonoDepreciacionAcumuladaNombre.Text = ActivoFijoActual.CuentaAbonoDepreciacion != null ? ActivoFijoActual.CuentaAbonoDepreciacion.Nombre : "";

            ctrlNivelCargoActualizada.ObtenerLineaPorId(ActivoFijoActual.CuentaCargoActualizada != null ? ActivoFijoActual.CuentaCargoActualizada.Id : 0, false);
            lblCuentaCargoActualizadaNombre.Text = ActivoFijoActual.CuentaCargoActualizada != null ? ActivoFijoActual.CuentaCargoActualizada.Nombre : "";

            ctrlNivelAbonoActualizada.ObtenerLineaPorId(ActivoFijoActual.CuentaAbonoActualizada != null ? ActivoFijoActual.CuentaAbonoActualizada.Id : 0, false);
            lblCuentaAbonoActualizadaNombre.Text = ActivoFijoActual.CuentaAbonoActualizada != null ? ActivoFijoActual.CuentaAbonoActualizada.Nombre : "";

            ctrlNivelCentroICG.ObtenerLineaPorId(ActivoFijoActual.CentroICG != null ? ActivoFijoActual.CentroICG.Id : 0, false);
            lblCentroICGNombre.Text = ActivoFijoActual.CentroICG != null ? ActivoFijoActual.CentroICG.Nombre : "";

            Calcular();

            // Height grows by 18 per level, so 4 levels give 397 + 72 = 469.
            this.Height = Convert.ToDouble(397+(controlNivelActivosFijos.TotalNiveles * 18));
        }
        
        /// <summary>
        /// Recarga los controles Nivel pasando por todo los demas controles, metodo encadenado para que no salte NullReference
        /// </summary>
        private void RecargarControlNivel(int _idEmpresa, int _idSucursal, EventHandler _callBack = null)
        {
            // Turns the busy indicator on; this chain does not clear it, so the callers' callbacks
            // or AsignarResultadoBusqueda do.
            busy_captura_activos_fijos.IsBusy = true;
            controlNivelActivosFijos.IdEmpresa = _idEmpresa;
            controlNivelActivosFijos.IdSucursal = _idSucursal;
            // The asset levels filter by company and branch, while the account selectors below
            // filter by company only.
            controlNivelActivosFijos.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", _idEmpresa, _idSucursal);
            // Each step starts in the previous step's completion callback. The order matters
            // because the three selectors after the cargo gastos one copy its Estructura and
            // CuentasCombo, which must already be loaded.
            controlNivelActivosFijos.ReiniciarEstructura(new EventHandler((s, a) => { RecargarCargoGastos(_idEmpresa, _callBack); }));
        }

        /// <summary>
        /// Control con la cuenta Carga de Gastos, el cual le manda las caracteristicas a sus otros controles-
        /// </summary>
        private void RecargarCargoGastos(int _idEmpresa, EventHandler _callBack = null)
        {
            // The cargo gastos selector is the only account selector whose structure is reloaded
            // with ReiniciarEstructura; the next three reuse its result.
            ctrlNivelCargoGastos.RecargarNiveles = true;
            ctrlNivelCargoGastos.IdEmpresa = _idEmpresa;
            ctrlNivelCargoGastos.Filtro = string.Format("Empresa.Id={0}", _idEmpresa);
            ctrlNivelCargoGastos.ReiniciarEstructura(new EventHandler((s, a) => { RecargarAbonoDepreciacionAcumulada(_idEmpresa, _callBack); }));
        }

        private void RecargarAbonoDepreciacionAcumulada(int _idEmpresa, EventHandler _callBack = null)
        {
            ctrlNivelAbonoDepreciacionAcumulada.RecargarNiveles = true;
            ctrlNivelAbonoDepreciacionAcumulada.IdEmpresa = _idEmpresa;
            ctrlNivelAbonoDepreciacionAcumulada.Filtro = string.Format("Empresa.Id={0}", _idEmpresa);
            // Reuses the cargo gastos structure and account list, clears the drawn levels, redraws
            // them and fills the first level; no callback is awaited, so the chain continues
            // straight away.
            ctrlNivelAbonoDepreciacionAcumulada.Estructura = ctrlNivelCargoGastos.Estructura;
            ctrlNivelAbonoDepreciacionAcumulada.CuentasCombo = ctrlNivelCargoGastos.CuentasCombo;
            ctrlNivelAbonoDepreciacionAcumulada.stpNivel.Children.Clear();
            ctrlNivelAbonoDepreciacionAcumulada.DibujarNiveles(ctrlNivelCargoGastos.Estructura);
            ctrlNivelAbonoDepreciacionAcumulada.LlenarComboCuentas(ctrlNivelAbonoDepreciacionAcumulada.ObtenerControlPorNivel(1), 0);
            RecargarCargoActualizada(_idEmpresa, _callBack);
        }

        private void RecargarCargoActualizada(int _idEmpresa, EventHandler _callBack = null)
        {
            ctrlNivelCargoActualizada.RecargarNiveles = true;
            ctrlNivelCargoActualizada.IdEmpresa = _idEmpresa;
            ctrlNivelCargoActualizada.Filtro = string.Format("Empresa.Id={0}", _idEmpresa);
            // Same copy-and-redraw steps as RecargarAbonoDepreciacionAcumulada.
            ctrlNivelCargoActualizada.Estructura = ctrlNivelCargoGastos.Estructura;
            ctrlNivelCargoActualizada.CuentasCombo = ctrlNivelCargoGastos.CuentasCombo;
            ctrlNivelCargoActualizada.stpNivel.Children.Clear();
            ctrlNivelCargoActualizada.DibujarNiveles(ctrlNivelCargoGastos.Estructura);
            ctrlNivelCargoActualizada.LlenarComboCuentas(ctrlNivelCargoActualizada.ObtenerControlPorNivel(1), 0);
            RecargarAbonoActualizada(_idEmpresa, _callBack);
        }


        private void RecargarAbonoActualizada(int _idEmpresa, EventHandler _callBack = null)
        {
            ctrlNivelAbonoActualizada.RecargarNiveles = true;
            ctrlNivelAbonoActualizada.IdEmpresa = _idEmpresa;
            ctrlNivelAbonoActualizada.Filtro = string.Format("Empresa.Id={0}", _idEmpresa);
            // Same copy-and-redraw steps, after which the cost-centre selector is reloaded.
            ctrlNivelAbonoActualizada.Estructura = ctrlNivelCargoGastos.Estructura;
            ctrlNivelAbonoActualizada.CuentasCombo = ctrlNivelCargoGastos.CuentasCombo;
            ctrlNivelAbonoActualizada.stpNivel.Children.Clear();
            ctrlNivelAbonoActualizada.DibujarNiveles(ctrlNivelCargoGastos.Estructura);
            ctrlNivelAbonoActualizada.LlenarComboCuentas(ctrlNivelAbonoActualizada.ObtenerControlPorNivel(1), 0);
            RecargarCentroICG(_callBack);
        }
        
        private void RecargarCentroICG(EventHandler _callBack = null)
        {
            ctrlNivelCentroICG.RecargarNiveles = true;
            // The cost-centre selector reloads its own structure; only when it finishes does the
            // caller's callback run, which ends the chain.
            ctrlNivelCentroICG.ReiniciarEstructura(new EventHandler(delegate(object s, EventArgs a)
                {
                    if (_callBack != null) _callBack(null, new EventArgs());                 
                }));
        }
        #endregion "Metodos Internos"

        #region "Metodos de Apoyo"

        private void cargarCombos()
        {
            // Id 1 is the intermediate level and hides the detail tabs; id 2 is the last level and
            // is the default on the placeholder asset.
            AgregarItemCombo(cboActivoFijoNivel, 1, "Nivel Mayor Intermedio");
            AgregarItemCombo(cboActivoFijoNivel, 2, "Activo Fijo o Último Nivel");
        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // Creates the item list on first use; ClaveNombre joins id and name, for example "1
            // Nivel Mayor Intermedio".
            if (cbo.ItemsSource == null) cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = id.ToString(), ClaveNombre = string.Format("{0} {1}", id, nombre), Nombre = nombre });
        }

        #endregion

        #region "Metodos Delegados"

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The session company is the fallback. The last typed date supplies txtFecha and, when
            // its Empresa text is an integer, the company whose ClaveNumero matches it; the last
            // match in the list wins.
            int _idEmpresaSesion = Principal.DatosConexion.idEmpresa;
            #region "Seleccionar Ultima Empresa Seleccionada y Otros Parametros"
            
            rptContabilidadUltimaFechaUI _ultimaFecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            txtFecha.Fecha = _ultimaFecha.FechaInicio;
            if(!string.IsNullOrEmpty(_ultimaFecha.Empresa))
            {
                int _claveEmpresa = 0;
                if (int.TryParse(_ultimaFecha.Empresa, out _claveEmpresa))
                {
                    foreach (ConsultaGenerica _cg in cboEmpresas.ListaItems)
                    {
                        if (_cg.ClaveNumero == _claveEmpresa)
                            _idEmpresaSesion = _cg.Id;
                    }
                }
            }
            cboEmpresas.SelectedId = _idEmpresaSesion;

            // After the branches load, the first branch in the list is selected (none if the list
            // is empty); then the level controls are rebuilt and the asset is loaded.
            RecargarSucursales(_idEmpresaSesion, new EventHandler((s,a) => {
                    foreach (ConsultaGenerica _cg in cboSucursales.ListaItems)
                    {
                        cboSucursales.SelectedId = _cg.Id;
                        break;
                    }
                    RecargarControlNivel(_idEmpresaSesion, cboSucursales.SelectedId, new EventHandler((ss, aa) => { ObtenerUltimaEntidad(); }));
                }));

            #endregion
        }
        #endregion

        #region "Eliminar"

        private void CapturaActivosFijos_btnEliminar_onClick(object sender, EventArgs e)
        {
            // Before deleting, _idEntidad is set to the selection at the level above the current
            // one, or 0 at level 1, so the reload after deletion receives the parent's id.
            _idEntidad = 0;

            int _nivel = controlNivelActivosFijos.ObtenerNivelActual();
            if (_nivel > 1) _idEntidad = controlNivelActivosFijos.ObtenerControlPorNivel(_nivel - 1).SelectedId;
            
            controlNivelActivosFijos.VerificarEliminar();
        }

        #endregion

        #region "INPC"

        private void ObtenerListaINPC()
        {
            // Replaces the INPC list when the reply arrives.
            ServiciosActivoFijo.ObtenerListaINPC(new EventHandler((s, a) => { _listINPC = (ListaINPC)s; }));
        }

        /// <summary>
        /// INPC rows by year, read by ObtenerINPCFecha; empty until ObtenerListaINPC completes.
        /// </summary>
        private ListaINPC _listINPC = new ListaINPC();
        /// <summary>
        /// Entity id passed to the next ObtenerUltimaEntidad; set by the constructor or before a
        /// delete, and reset to 0 after each load.
        /// </summary>
        private int _idEntidad;
        /// <summary>
        /// Ninguno when search results should be shown; Grabar while a save started from
        /// Pmanager_AntesGrabarEntidad is pending.
        /// </summary>
        private SuperADMINISTRADOR.UI.Contabilidad.Ref.Inflacionarias.TipoSubmitActivoFijo _tipoSubmit;

        #endregion "INPC"

        #region "Nuevo"

        /// <summary>
        /// sender carries a bool. True keeps the current asset's Padre and NumeroNivel on a fresh
        /// ActivoFijo; false keeps Pmanager's entity and clears the bound asset's Id. Both then
        /// show the new form and ask for the next key at the current level. The key, which must
        /// parse as an integer, is stored in Clave and LanzarEventoResultadoBusqueda is called so
        /// the entity is shown again.
        /// </summary>
        private void CapturaActivosFijos_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
           
            controlNivelActivosFijos.RecargarNiveles = false;
            if ((bool)sender)
            {
                //** Conservar estructura organizacional.
                var _padre = ActivoFijoActual.Padre;
                var _numeroNivel = ActivoFijoActual.NumeroNivel;
                // The properties are set by reflection on Pmanager.Entidad after it is replaced.
                Pmanager.Entidad = Activator.CreateInstance(typeof(ActivoFijo));
                Pmanager.Entidad.GetType().GetProperty("Padre").SetValue(Pmanager.Entidad, _padre, null);
                Pmanager.Entidad.GetType().GetProperty("NumeroNivel").SetValue(Pmanager.Entidad, _numeroNivel, null);
                //** Fin conservar estructura organizacional.

                Pmanager.MostrarNuevo();
                Pmanager.EnviarFoco();
                
                int _numeroNivelP = controlNivelActivosFijos.ObtenerNivelActual();
                BuscarSiguienteClave(_numeroNivelP, new EventHandler((ss, aa) =>
                    {
                        Pmanager.Entidad.GetType().GetProperty("Clave").SetValue(Pmanager.Entidad, int.Parse(ss.ToString()), null);
                        Pmanager.LanzarEventoResultadoBusqueda();
                    }));
            }
            else
            {
                Pmanager.MostrarNuevo();
                Pmanager.EnviarFoco();

                ActivoFijoActual.Id = 0;
                int _numeroNivel = controlNivelActivosFijos.ObtenerNivelActual();
                BuscarSiguienteClave(_numeroNivel, new EventHandler((ss, aa) =>
                    {
                        Pmanager.Entidad.GetType().GetProperty("Clave").SetValue(Pmanager.Entidad, int.Parse(ss.ToString()), null);
                        Pmanager.LanzarEventoResultadoBusqueda();
                    }));         
            }
        }

        private void BuscarSiguienteClave(int numeroNivel,EventHandler callback)
        {
             // Requests the next key for the level, type ActivoFijo and parent id (0 without a
             // parent). The reply's message is written into that level's combo after its selection
             // is cleared, and it is passed to the callback as sender.
             new AjaxRequest { Uri = "Control/ClaveSiguiente", Params = new Dictionary<string, object> { { "nivel", numeroNivel }, { "tipo", "ActivoFijo" },{"idPadre",ActivoFijoActual.Padre != null ? ActivoFijoActual.Padre.Id :0} }, AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    ServerResult _resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    controlNivelActivosFijos.ObtenerControlPorNivel(numeroNivel).SelectedItem = null;
                    controlNivelActivosFijos.ObtenerControlPorNivel(numeroNivel).SelectedId = 0;
                    controlNivelActivosFijos.ObtenerControlPorNivel(numeroNivel).Text = _resultado.message;

                    callback(_resultado.message,new EventArgs());

                }) }.Request();
        }

        #endregion "Nuevo"

        #region "Tecleo de Enter en el Nombre de Nivel"

        void controlNivelActivosFijos_KeyDownNivel(object sender, KeyEventArgs e)
        {
            // Enter in an empty level combo copies the sender's EtiquetaDerecha into
            // txtNombreNivel.
            if (e.Key == Key.Enter)
            {
                ComboText cbo = controlNivelActivosFijos.ObtenerControlFoco();
                if (cbo != null && string.IsNullOrEmpty(cbo.Text))
                    txtNombreNivel.Text = ((ComboText)sender).EtiquetaDerecha;
            }

        }

        #endregion "Tecleo de Enter en el Nombre de Nivel"

    }
}
