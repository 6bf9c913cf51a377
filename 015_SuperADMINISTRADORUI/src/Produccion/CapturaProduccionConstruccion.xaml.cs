/*
 * Runs the Silverlight capture screen for one unit production (ProduccionUnitaria). A finished
 * article is chosen in a header box, and its material components are edited in gridComponentes
 * while direct and indirect costs are edited in gridDirectosIndirectos. On first load the page
 * configures ctrlAP and the toolbar, then loads the first record by Folio when
 * RequestManager_FormComplete fires. Each later navigation goes through ctrlAP_ResultadoBusqueda,
 * which rebinds the entity and refreshes configuration fields through asynchronous service calls.
 * Cell-end events look up articles and derive costs over AJAX, ctrlAP_AntesGrabarEntidad copies
 * both grids into ctrlAP.Entidad before saving, and the Apply and Calculate buttons post the saved
 * record's Id and replace the entity with the server's JSON reply.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Net;
using System.Net.Browser;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using System.Text.RegularExpressions;
using System.Text;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class CapturaProduccionConstruccion : PaginaBase     
    {
        /// <summary>
        /// Asks AdministradorPersistencia.ObtenerPadre for the enclosing PaginaBase of this control
        /// on every access, with no caching, so each use repeats the lookup. The Loaded handler
        /// checks it against null before setting the help page.
        /// </summary>
        private PaginaBase PaginaBase
        {
            // Each read walks the tree again, so code that calls it several times in a row, such
            // as the repeated ObtenerBarraBotones calls, pays for each lookup.
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
          
      /// <summary>
      /// Resolves the enclosing Principal page in the same way as PaginaBase. It is used to open
      /// other screens and to read the connection data.
      /// </summary>
      private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            } 
        }

        /// <summary>
        /// Performs the same lookup as PaginaPrincipal. Both names are used across the file to
        /// reach DatosConexion and AbrirPantalla, so either one returns the same ancestor.
        /// </summary>
        private Principal Principal 
        {
             get
             {
                 return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
             }  
        }       
        
        #region Variables Locales

        /// <summary>
        /// Filled from Principal.DatosConexion.idUsuario once the page has loaded. Before that it
        /// is 0.
        /// </summary>
        private int idUsuario;
        /// <summary>
        /// Row index recorded by gridComponentes_RenglonClic each time the user clicks a component
        /// row.
        /// </summary>
        private int indiceSel;
        /// <summary>
        /// Available stock returned by the existence-and-cost request for the component row being
        /// edited. It is written into that row's Articulo.Existencia and reset to 0 one second
        /// after the row edit ends.
        /// </summary>
        decimal _existeciaDisponible;
        /// <summary>
        /// Copied from the looked-up article's ManejoInfoAduanera. Like _manejaSerie, it is cleared
        /// again when a component row finishes editing.
        /// </summary>
        bool _manejaInfoAduanera;
        /// <summary>
        /// One-shot gate for gridComponentes_CeldaLostFocus. FinEdicionCelda on column 0, or Escape
        /// in column 0, sets it to false so that the next lost-focus event does not trigger a
        /// second lookup, and every lost-focus event sets it back to true.
        /// </summary>
        bool _EsBuscarArticuloLostFocus = true;
        /// <summary>
        /// Copied from the looked-up article's ManejoSerie and cleared when the component row
        /// finishes editing.
        /// </summary>
        bool _manejaSerie;
        
        /// <summary>
        /// Snapshot of the company combo taken when a folio search starts.
        /// </summary>
        int _pidEmpresa;
        /// <summary>
        /// Snapshot of the branch combo taken when a folio search starts, alongside _pidEmpresa.
        /// </summary>
        int _pidSucursal;
        string _contrasenaUsuarioAutoriza = string.Empty;
        string _contrasenaUsuarioElabora = string.Empty;
        SuperADMINISTRADOR.UI.Core.ArticuloDTO _cambioArticulo = new SuperADMINISTRADOR.UI.Core.ArticuloDTO();
        SuperADMINISTRADOR.UI.Core.ListaArticuloServicio _listaArticulo = new SuperADMINISTRADOR.UI.Core.ListaArticuloServicio();
        
        /// <summary>
        /// Name of the isolated-storage file that CargarUltimaCapturaNoGrabada reads and, if the
        /// user declines recovery, deletes.
        /// </summary>
        string _nombreArchivoUltimaCaptura = "01CapMovtosInv_is.txt";
        /// <summary>
        /// Unit cost of the cost item chosen in column 0 of the cost grid, taken from the combo
        /// item's Extra text. Quantity and amount edits in columns 2 and 3 multiply or divide by
        /// it, and it is reset to 0 before each new selection is read.
        /// </summary>
        decimal _costoUnitarioDI = 0;
        /// <summary>
        /// Re-entry guard for BuscarArticuloCapturado. It is set while a component lookup is
        /// running and cleared by the response, by an alert's close callback, or by a one-second
        /// timer, whichever comes first.
        /// </summary>
        bool _buscandoArticulo = false;
        /// <summary>
        /// Set while the F2 article search launched from the component grid is open and cleared as
        /// soon as that search calls back.
        /// </summary>
        bool _buscandoArticuloGridComponentes = false;
        /// <summary>
        /// Variables de Configuración <para>
        /// Despliega las opciones del botón de control </para>
        /// </summary>
        bool _otrasOpciones;
        /// <summary>
        /// Key mask obtained through ObtenerMascaraCapturaClave and passed to ArmarClaveFromMascara
        /// to format typed article keys. It stays empty until that service answers.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Filled asynchronously by ObtenerConceptosnoPermitidosenCaptura when a record is shown.
        /// </summary>
        string _conceptosNoPermitidos = string.Empty;
        /// <summary>
        /// Taken from the eleventh pipe-separated field of the permission response in
        /// ObtenerPermisoUsuario.
        /// </summary>
        string _conceptosPermitidos = string.Empty;
        /// <summary>
        /// Filled asynchronously by ObtenerCuentasPermitidas when a record is shown.
        /// </summary>
        string _cuentasPermitidas = string.Empty;
        /// <summary>
        /// Defaults to 2 and is replaced by the DiversosInventarioDecimales setting for the
        /// selected company and branch when that setting is not empty.
        /// </summary>
        int _numeroDecimalesUsar = 2;
        /// <summary>
        /// True only when the last article found by BuscarArticuloCapturado has ActivarConversiones
        /// set.
        /// </summary>
        bool _manejaConversiones;
        /// <summary>
        /// Result of VerificarModulosEmpresa for the INVENTARIOS module of the selected company.
        /// </summary>
        bool _manejaModuloInventario;
        /// <summary>
        /// Last ArticuloDTO returned by BuscarArticuloCapturado, kept whether or not it activates
        /// conversions.
        /// </summary>
        SuperADMINISTRADOR.UI.Core.ArticuloDTO _articuloConversion;
        /// <summary>
        /// Concept id stamped on the finished-product entry and on each lot before saving. The
        /// value 7 is only the starting value; a non-empty
        /// DiversosConceptoInventarioParaEntardasDeProduccion setting replaces it.
        /// </summary>
        int _idConceptoInventarioEntradasProduccion = 7;
        /// <summary>
        /// Concept id stamped on the raw-material exit of the entity and used as the default
        /// ConceptoES of each component row. The value 16 is replaced by a non-empty
        /// DiversosConceptoInventarioParaSalidasAProduccion setting.
        /// </summary>
        int _idConceptoInventarioSalidasProduccion = 16;
        /// <summary>
        /// First set from field 1 of ObtenerConfiguraciones, then overwritten by
        /// DiversosInventariosCapturarOrigenEnEntradas when a record is shown. Whichever response
        /// arrives last wins.
        /// </summary>
        bool _manejaOrigenesEnEntradas;
        /// <summary>
        /// First set from field 2 of ObtenerConfiguraciones, then overwritten by
        /// DiversosInventariosCapturarDestinoEnSalidas when a record is shown.
        /// </summary>
        bool _manejaDestinosEnSalidas;
        /// <summary>
        /// Set only from field 4 of the ObtenerConfiguraciones response.
        /// </summary>
        bool _manejaOrigenesyDestinosEnEntradas;
        /// <summary>
        /// Set only from field 3 of the ObtenerConfiguraciones response.
        /// </summary>
        bool _manejaOrigenesyDestinosEnSalidas;
        /// <summary>
        /// When true, Apply skips the check that requires at least one component row. It comes from
        /// DiversosProduccionAplicarsinMateriasPrimas.
        /// </summary>
        bool _aplicarProduccionesSinMateriaPrima;
        /// <summary>
        /// Set from field 0 of ObtenerConfiguraciones and again from the global
        /// InventarioConceptosParaCapturaOrigenDestino setting whenever that setting is not empty.
        /// </summary>
        string _conceptosParaOrigenesyDestinos = string.Empty;
        /// <summary>
        /// Guard that stops Imprimir from sending a second print request while the first one is
        /// still pending.
        /// </summary>
        bool _Imprimiendo;
        #endregion
        
        #region Eventos

        /// <summary>
        /// Silverlight raises Loaded every time the control re-enters the visual tree. Without this
        /// flag, toolbar, grid and request-manager handlers would be attached again on each entry
        /// and would then fire more than once.
        /// </summary>
        bool _isLoaded; // Variable de control para indicar que todos los controles estan listos
        /// <summary>
        /// Binds a blank ProduccionUnitaria so bindings have a source before any record exists, and
        /// shows the busy indicator until the first load clears it. It also wires the handlers that
        /// exist from construction, while toolbar and ctrlAP events are wired later in Loaded
        /// because they depend on the parent page.
        /// </summary>
        public CapturaProduccionConstruccion()
        {
            InitializeComponent();
            this.LayoutRoot_Fuente.DataContext = new ProduccionUnitaria();
            busy_ProduccionUnitaria.IsBusy = true;
            this.Loaded += new RoutedEventHandler(CapturaProduccionConstruccions_Loaded);
            this.Unloaded += new RoutedEventHandler(CapturaProduccionConstruccion_Unloaded);
            txtFolio.CajaTexto_KeyDown +=new EventHandler<KeyEventArgs>(txtFolio_CajaTexto_KeyDown);
            this.txtArticuloServicio.CajaTexto_KeyDown +=new EventHandler<KeyEventArgs>(txtArticuloServicio_CajaTexto_KeyDown);
            this.txtArticuloServicio.LostFocus +=new RoutedEventHandler(txtArticuloServicio_LostFocus);
            this.gridComponentes.FinEdicionCelda +=new EventHandler(gridComponentes_FinEdicionCelda);            
            this.gridComponentes.FinEdicionRenglon +=new EventHandler(gridComponentes_FinEdicionRenglon);           
            this.gridDirectosIndirectos.EditorKeyDown +=new KeyEventHandler(gridDirectosIndirectos_EditorKeyDown);
            this.gridDirectosIndirectos.FinEdicionCelda +=new EventHandler(gridDirectosIndirectos_FinEdicionCelda);
            this.gridDirectosIndirectos.FinEdicionRenglon +=new EventHandler(gridDirectosIndirectos_FinEdicionRenglon);
            btnAplicarProduccionUnitaria.MouseLeftButtonDown +=new MouseButtonEventHandler(btnAplicarProduccionUnitaria_MouseLeftButtonDown);
            btnCalcularCostosUnitarios.MouseLeftButtonDown +=new MouseButtonEventHandler(btnCalcularCostosUnitarios_MouseLeftButtonDown);
        }
        #endregion
        #region Métodos

        /// <summary>
        /// Recomputes costs on the server without applying the production. It refuses when the
        /// record is already applied, because applied records are read-only. It also refuses while
        /// edits are unsaved, because the request sends only the stored Id, and when both detail
        /// lists are empty, since there is nothing to cost.
        /// </summary>
        private void btnCalcularCostosUnitarios_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (((ProduccionUnitaria)ctrlAP.Entidad).Terminada == true)
            {
                CajaAlerta.Mostrar("Esta Produccion esta APLICADA, Solo se puede consultar.");
                PaginaBase.ObtenerBarraBotones().EsGuardar = false;
                return;
            }

            if (PaginaBase.ObtenerBarraBotones().EsModoGuardar())
            {
                CajaAlerta.Mostrar("Hay cambios pendientes por guardar, primero debe guardar los cambios y despues Calcular costos.");
                return;
            }

            // Both lists must be empty for the refusal. A record with only cost rows, or only
            // component rows, still goes to the server.
            if (((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle.Count == 0 &&
               ((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle.Count == 0)
            {
                CajaAlerta.Mostrar("No hay registros Materiales o Insumos en esta Captura, no se pueden calcular costos.");
                return;
            }

            busy_ProduccionUnitaria.IsBusy = true;
            // The same endpoint serves both Calculate and Apply. soloCalcularCostos=true asks it
            // to compute costs only, and the reply has the same JSON shape either way.
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Produccion/AplicarProduccionUnitaria",
                Params = new Dictionary<string, object>()
                    {   
                        {"idProduccionUnitaria", ((ProduccionUnitaria)ctrlAP.Entidad).Id},
                        {"soloCalcularCostos",true}
                    },
                AjaxResponse = ((s, a) =>
                {
                    // A reply counts as success only when it is non-empty, differs from the fixed
                    // failure sentence and does not start with "Error". Anything else is shown as
                    // a warning with every "Error" removed; for example, "Error: sin existencia"
                    // is shown as ": sin existencia".
                    if (!string.IsNullOrEmpty(a.Result) && a.Result != "La Produccion no se pudo aplicar" && a.Result.Substring(0, 5) != "Error")
                    {
                        // The success reply is the whole recalculated ProduccionUnitaria as JSON,
                        // and it replaces the current entity outright.
                        ProduccionUnitaria itemProduccionUnitaria = (ProduccionUnitaria)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), a.Result);
                        if(itemProduccionUnitaria.Observaciones != null){
                            // The server sends double quotes in Observaciones as the token
                            // _comilla_, so they are restored before the text is bound.
                            itemProduccionUnitaria.Observaciones = itemProduccionUnitaria.Observaciones.Replace("_comilla_", "\"");
                        }
                        
                        // The entity, the DataContext, the applied legend, the New button and the
                        // toolbar mode are refreshed together so the screen shows the server's
                        // version and is not left in edit mode.
                        ctrlAP.Entidad = itemProduccionUnitaria;
                        this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        PonerQuitarLeyendaAplicado();
                        ctrlAP.OcultarNuevo();
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

                        // When the server lists articles without enough stock, they are copied
                        // into a ListaArticulosExistenciaParaProduccion and shown in a popup
                        // labelled with the current folio. An empty or null list shows nothing.
                        if (itemProduccionUnitaria.ListaArticulosSinExistencia != null)
                        {
                            if (itemProduccionUnitaria.ListaArticulosSinExistencia.Count > 0)
                            {
                                ListaArticulosExistenciaParaProduccion listaArticulosSinExistencia = new ListaArticulosExistenciaParaProduccion();
                                foreach (ArticulosExistenciaParaProduccion articuloSinExist in itemProduccionUnitaria.ListaArticulosSinExistencia)
                                {
                                    listaArticulosSinExistencia.Add(articuloSinExist);
                                }


                                var popupArticulosSinExistenciaparaProduccion = new PopupArticulosSinExistenciaparaProduccion(listaArticulosSinExistencia, txtFolio.Text);
                                popupArticulosSinExistenciaparaProduccion.Show();
                            }
                        }

                        // On success, busy is cleared only after the popup decision, so the
                        // indicator covers the whole reply handling.
                        busy_ProduccionUnitaria.IsBusy = false;
                    }
                    else
                    {
                        CajaAlerta.Mostrar(a.Result.Replace("Error", ""), enumTipoAlerta.Precaucion);
                        ctrlAP.OcultarNuevo();
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        busy_ProduccionUnitaria.IsBusy = false;
                        return;
                    }
                })
            };

            peticion.Request();
        }

        /// <summary>
        /// Syncs the screen with Terminada on the current entity. An applied record starts the
        /// legend animation and disables the fieldset and the Apply button, and an unapplied one
        /// reverses all three. Every path that replaces ctrlAP.Entidad calls it so the controls
        /// never lag behind the record.
        /// </summary>
        private void PonerQuitarLeyendaAplicado()
        {
            //***********PONEMOS LEYENDA DE APLICADO O DE NO APLICADO
            if (((ProduccionUnitaria)ctrlAP.Entidad).Terminada == true)
            {
                txtAplicada.IniciarAnimacion();
                lblFieldSet1.Habilitar = false;
                btnAplicarProduccionUnitaria.IsEnabled = false;
            }
            else
            {
                txtAplicada.FinalizarAnimacion();
                lblFieldSet1.Habilitar = true;
                btnAplicarProduccionUnitaria.IsEnabled = true;
            }
        }
        /// <summary>
        /// Applies the saved production on the server with soloCalcularCostos=false. It uses the
        /// same guards as Calculate (already applied, unsaved edits), but only component rows are
        /// checked, and only when the configuration does not allow productions without raw
        /// material.
        /// </summary>
        private void btnAplicarProduccionUnitaria_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (((ProduccionUnitaria)ctrlAP.Entidad).Terminada == true)
            {
                CajaAlerta.Mostrar("Esta Produccion esta APLICADA, Solo se puede consultar.");
                PaginaBase.ObtenerBarraBotones().EsGuardar = false;
                return;
            }
            if (PaginaBase.ObtenerBarraBotones().EsModoGuardar())
            {
                CajaAlerta.Mostrar("Hay cambios pendientes por guardar, primero debe guardar los cambios y despues Aplicar Producción.");
                return;
            }
            // The braceless if means the component-count check below runs only when
            // _aplicarProduccionesSinMateriaPrima is false. With the setting on, an empty
            // component list passes straight to the request.
            if(!_aplicarProduccionesSinMateriaPrima)
            if (((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle.Count == 0)
            {
                CajaAlerta.Mostrar("No hay registros de Materiales o Insumos en esta Captura, no se puede Aplicar la producción.");
                return;
            }

            busy_ProduccionUnitaria.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Produccion/AplicarProduccionUnitaria",
                Params = new Dictionary<string, object>()
                    {                        
                        { "idProduccionUnitaria", ((ProduccionUnitaria)ctrlAP.Entidad).Id},
                        {"soloCalcularCostos",false}
                    },
                AjaxResponse = ((s, a) =>
                {
                    // Success is tested exactly as in Calculate; the reply is either the applied
                    // entity as JSON or a message.
                    if (!string.IsNullOrEmpty(a.Result) && a.Result != "La Produccion no se pudo aplicar" && a.Result.Substring(0, 5) != "Error")
                    {
                        ProduccionUnitaria itemProduccionUnitaria = (ProduccionUnitaria)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), a.Result);
                        if (itemProduccionUnitaria.Observaciones != null)
                        {
                            itemProduccionUnitaria.Observaciones = itemProduccionUnitaria.Observaciones.Replace("_comilla_", "\"");
                        }
                       
                            ctrlAP.Entidad = itemProduccionUnitaria;
                            this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            PonerQuitarLeyendaAplicado();
                            ctrlAP.OcultarNuevo();
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);

                            busy_ProduccionUnitaria.IsBusy = false;
                        

                    }
                    else
                    {
                        // The failure path also refreshes the legend, so the Apply button and
                        // fieldset show the entity's current Terminada state after the warning.
                        CajaAlerta.Mostrar(a.Result.Replace("Error",""), enumTipoAlerta.Precaucion);
                        PonerQuitarLeyendaAplicado();
                        ctrlAP.OcultarNuevo();
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        busy_ProduccionUnitaria.IsBusy = false;
                        return;
                    }
                })
            };

            peticion.Request();
        }
       
        /// <summary>
        /// Refreshes the cost-row counter from the grid's own total once a row is committed.
        /// </summary>
        private void gridDirectosIndirectos_FinEdicionRenglon(object sender, EventArgs e)
        {
            txtRegistrosCostosDirectosIndierctos.Text = gridDirectosIndirectos.ObtenerTotalRegistros().ToString();
        }
     
        /// <summary>
        /// Sender is the grid's object array of editor control and column index, which
        /// TerminaEdicionCeldaCostosDI needs to branch by column.
        /// </summary>
        private void gridDirectosIndirectos_FinEdicionCelda(object sender, EventArgs e)
        {
            TerminaEdicionCeldaCostosDI(sender);
        }
        /// <summary>
        /// Reformats whatever was typed in the article box with the key mask as focus leaves. Until
        /// the mask service answers, _mascaraCapturaClave is empty.
        /// </summary>
        private void txtArticuloServicio_LostFocus(object sender, RoutedEventArgs e)
        {
            txtArticuloServicio.Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(((object)this.txtArticuloServicio.Valor).ToString(), _mascaraCapturaClave);
        }
        /// <summary>
        /// Enter runs the article lookup for the header box. F2 opens the generic search filtered
        /// to ArticuloServicio and bound to the same box.
        /// </summary>
        private void txtArticuloServicio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                BuscarArticuloServicio();
            }
            if (e.Key == Key.F2)
            {
                SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica g = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();
                g.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), txtArticuloServicio, true);
            }

        }

        /// <summary>
        /// Enter in the folio box searches by the combos' company and branch, the date picker and
        /// the typed folio.
        /// </summary>
        private void txtFolio_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ObtenerProduccionUnitariaPorParametros();
            }
        }
        private void CapturaProduccionConstruccion_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// One-time page setup. InicializarAP runs first because the later handlers and
        /// FormComplete assume ctrlAP is already typed and wired. ObtenerConfiguraciones and
        /// ObtenerPermisoUsuario are asynchronous, so their fields fill in after this method
        /// returns. FormComplete is the hook that loads the first record.
        /// </summary>
        private void CapturaProduccionConstruccions_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_isLoaded)
            {
                _isLoaded = true;
                busy_ProduccionUnitaria.IsBusy = true;
                InicializarAP();
                VerificarModulosEmpresa();
                PaginaBase pagina = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), cboEmpresa);
                BarraBotones barra = pagina.ObtenerBarraBotones();
                barra.MostrarBoton(enumTipoBoton.Imprimir, false);

                ObtenerConfiguraciones();
                // The callback runs only after the permission reply has set _otrasOpciones; it can
                // show the Configuración button but never hides it.
                ObtenerPermisoUsuario(delegate
                {
                    if (_otrasOpciones)
                    {
                        barra.MostrarBoton(enumTipoBoton.Configuracion, _otrasOpciones);
                    }
                });

                barra.MostrarBoton(enumTipoBoton.Guardar, false);
                barra.MostrarBoton(enumTipoBoton.Buscar, true);
                barra.MostrarBoton(enumTipoBoton.Imprimir, false);
                barra.MostrarBoton(enumTipoBoton.Registros, true);
                barra.MostrarBoton(enumTipoBoton.Siguiente, true);
                barra.MostrarBoton(enumTipoBoton.Anterior, true);
                barra.MostrarBoton(enumTipoBoton.Eliminar, true);
                barra.MostrarBoton(enumTipoBoton.Nuevo, true);

                MostrarBotonImprimir = true;
                EsCatalogo = true;
                // RequestManager_FormComplete drives the first record load, so the busy indicator
                // turned on in the constructor stays up until it runs.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                barra.btnConfiguracion_onClick +=new EventHandler(barra_btnConfiguracion_onClick);
                barra.btnImprimir_onClick +=new EventHandler(barra_btnImprimir_onClick);
                barra.btnNuevo_onClickNormal +=new EventHandler(barra_btnNuevo_onClickNormal);
                gridComponentes.HipervinculoColumnaClic += new EventHandler(gridComponentes_HipervinculoColumnaClic);
                gridComponentes.RenglonClic +=new EventHandler(gridComponentes_RenglonClic);

                gridComponentes.EditorKeyDown += new KeyEventHandler(gridComponentes_EditorKeyDown);
                gridComponentes.AntesDibujarCelda +=new EventHandler(gridComponentes_AntesDibujarCelda);
                ctrlAP.ResultadoDeshacer += new EventHandler(ctrlAP_ResultadoDeshacer);
                // Reads the connection's user id through Principal, so this line depends on the
                // page already sitting inside a Principal.
                idUsuario = Principal.DatosConexion.idUsuario;
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda12-06Produccion-VerificadorProduccionUnitaria.htm";
                }

            }
        }

        /// <summary>
        /// Records the index of the clicked component row in indiceSel.
        /// </summary>
        private void gridComponentes_RenglonClic(object sender, EventArgs e)
        {
            var item = (ProduccionUnitariaArticulosComponentes)gridComponentes.ItemSeleccionado;
            indiceSel = gridComponentes.IndiceSeleccionado;
        }

        /// <summary>
        /// Loads inventory configuration from a pipe-separated reply. Field 0 is the concept list
        /// and fields 1 to 4 are booleans, so "A|true|false|false|true" sets entries-origin true,
        /// exits-destination false, exits origin/destination false and entries origin/destination
        /// true. Convert.ToBoolean accepts only "true" or "false" in any case, and any other text
        /// throws a FormatException.
        /// </summary>
        private void ObtenerConfiguraciones()
        {
            busy_ProduccionUnitaria.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Inventarios/ObtenerConfiguraciones",
                AjaxResponse = ((s, a) =>
                {
                    string[] lista = a.Result.Split('|');

                    busy_ProduccionUnitaria.IsBusy = false;
                    _conceptosParaOrigenesyDestinos = lista[0];
                    _manejaOrigenesEnEntradas = Convert.ToBoolean(lista[1]);
                    _manejaDestinosEnSalidas = Convert.ToBoolean(lista[2]);
                    _manejaOrigenesyDestinosEnSalidas = Convert.ToBoolean(lista[3]);
                    _manejaOrigenesyDestinosEnEntradas = Convert.ToBoolean(lista[4]);
                 })
            };

            peticion.Request();
        
        }

        /// <summary>
        /// Starts a new record only when the page is not already on one. The grids and both detail
        /// lists on the entity are replaced with empty lists so rows from the previous record do
        /// not carry over. After BuscarSiguienteClave returns, a 1500 ms one-shot timer sets the
        /// company and branch combos to the connection's values and clears busy.
        /// </summary>
        private void barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            if (!PaginaBase.EsNuevoRegistro)
            {
                ctrlAP.NuevoRegistro(true, delegate(object ss, EventArgs aa)
                {
                    gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
                    this.txtRegistrosComponentes.Text = "0";
                    gridDirectosIndirectos.FuenteDatos = new ListaProduccionUnitariaCostoDirectoIndirecto();
                    this.txtRegistrosCostosDirectosIndierctos.Text = "0";

                    ((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle = new ListaProduccionUnitariaArticulosComponentes();
                    ((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle = new ListaProduccionUnitariaCostoDirectoIndirecto();
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    ctrlAP.BuscarSiguienteClave(true, true, (sss, aaa) =>
                    {
                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1500, (x, y) =>
                        {
                    
                       var idEmpresa = Principal.DatosConexion.idEmpresa;
                       var idSucursal = Principal.DatosConexion.idSucursal;

                       cboEmpresa.SelectedId = idEmpresa;
                       cboSucursal.SelectedId = idSucursal;

                       busy_ProduccionUnitaria.IsBusy = false;
                      });
                    });
                });
            }
            else
            {
                // When the page is already on a new record, pressing New re-enables the component
                // grid and starts editing through IniciarEdicion(1).
                gridComponentes.IsEnabled = true;
                gridComponentes.Habilitar = true;
                gridComponentes.IniciarEdicion(1);
            }
          
        }

        private void txtCodigoaCambiar_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
           
                // Opens the production configuration popup with the current entity's company and
                // branch ids, so the entity must already have Empresa and Sucursal set.
                ProduccionUnitaria puParaConfigurar = (ProduccionUnitaria)ctrlAP.Entidad;
                var popupProduccionConfiguracion = new PopupProduccionConfiguracion(
                                                                                    puParaConfigurar.Empresa.Id,
                                                                                    puParaConfigurar.Sucursal.Id
                                                                                   );
                popupProduccionConfiguracion.Show();
           
        }
        /// <summary>
        /// Sender is the clicked column index. Only column 1 opens the Artículos/Servicios screen,
        /// and other columns do nothing.
        /// </summary>
        private void gridComponentes_HipervinculoColumnaClic(object sender, EventArgs e)
        { 
            if ((int)sender == 1) 
            {
                PaginaPrincipal.AbrirPantalla("Artículos/Servicios");        
            }

        }

        private void txtHoraCancelacion_GotFocus(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Waits 500 ms, then moves focus to the toolbar.
        /// </summary>
        private void txtHoraCancelacion_OnControlAdelante(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(500, (s, a) =>
            {
                PaginaBase.ObtenerBarraBotones().Focus();
                PaginaBase.ObtenerBarraBotones().EnviarFoco();
            });
        }
        void barra_btnImprimir_onClick(object sender, EventArgs e)
        {
            
        }

        private void ctrlAP_ResultadoDeshacer(object sender, EventArgs e)
        {
           
        }
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The print event raised by the parent page goes to Imprimir, which sends the print
            // request unless one is already pending.
            Imprimir();
        }
        /// <summary>
        /// First load after the form's requests finish. It counts records, presets the combos from
        /// the connection, then asks ctrlAP for the first record ordered by Folio. The callback
        /// reads ctrlAP.Entidad after the fetch, so idEmpresa and idSucursal captured here are
        /// reused inside it.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_ProduccionUnitaria.IsBusy = true;
            ctrlAP.TotalRegistros();

                var idEmpresa = Principal.DatosConexion.idEmpresa;
                var idSucursal = Principal.DatosConexion.idSucursal;

            cboEmpresa.SelectedId = idEmpresa;
            cboSucursal.SelectedId = idSucursal;
            
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Primero, 0, "Folio", busy_ProduccionUnitaria, delegate(object s, EventArgs a)
            {
                // Id 0 means no record came back. The entity is seeded with the connection's
                // company and branch and today's date so a new capture starts from sensible
                // values, and focus goes to the article box.
                if (((ProduccionUnitaria)ctrlAP.Entidad).Id == 0)
                {
                    cboEmpresa.SelectedId = idEmpresa;
                    cboSucursal.SelectedId = idSucursal;

                    var fechaHoy = DateTime.Today;
                    cfFechaDesde.Fecha = fechaHoy;

                    ((ProduccionUnitaria)ctrlAP.Entidad).Empresa = new EmpresaDTO { Id = idEmpresa };
                    ((ProduccionUnitaria)ctrlAP.Entidad).Sucursal = new SucursalDTO { Id = idSucursal };
                    ((ProduccionUnitaria)ctrlAP.Entidad).Fecha = fechaHoy;
                      
                    this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    this.txtArticuloServicio.Foco(100);
                    // This branch returns before the busy reset and folio focus at the end of the
                    // callback.
                    return;
                }
                else if (((ProduccionUnitaria)ctrlAP.Entidad).Id != 0)
                {
                    // For an existing record, both unit labels show the finished article's first
                    // unit abbreviation, so ArticuloServicio and its UnidadMedidaUno must be
                    // present in the loaded data.
                    EstiquetaUnidad.Text = ((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio.UnidadMedidaUno.Abreviacion;
                    EstiquetaUnidadCosto.Text = ((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio.UnidadMedidaUno.Abreviacion;
                    CargarDatosEnGrids();
                }
                busy_ProduccionUnitaria.IsBusy = false;
                this.txtFolio.Foco(100);
            }, 0);
        }
        /// <summary>
        /// Copies each detail list of the entity into a fresh list object before giving it to its
        /// grid, so the grid's collection is a separate list holding the same item objects. A null
        /// list leaves its grid untouched, and an empty list gives an empty grid with counter "0".
        /// </summary>
        private void CargarDatosEnGrids()
        {
            if (((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle != null)
            {
                if (((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle.Count > 0)
                {
                    var listaMPrima = new ListaProduccionUnitariaArticulosComponentes();
                    foreach (ProduccionUnitariaArticulosComponentes MP in ((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle)
                    {
                        listaMPrima.Add(MP);
                    }

                    this.gridComponentes.FuenteDatos = listaMPrima;
                    // For a non-empty list the counter is written as Count minus one; a record
                    // with 4 component rows shows "3".
                    this.txtRegistrosComponentes.Text = (listaMPrima.Count - 1).ToString();
                    this.gridComponentes.EsEditor = true;
                }
                else
                {
                    gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
                    this.txtRegistrosComponentes.Text = "0";
                    this.gridComponentes.EsEditor = true;
                }
            }

            if (((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle != null)
            {
                if (((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle.Count > 0)
                {
                    var listaCostosDI = new ListaProduccionUnitariaCostoDirectoIndirecto();
                    foreach (ProduccionUnitariaCostoDirectoIndirecto CDI in ((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle)
                    {
                        listaCostosDI.Add(CDI);
                    }

                    this.gridDirectosIndirectos.FuenteDatos = listaCostosDI;
                    // The cost counter follows the same Count minus one rule in this method; 2
                    // cost rows show "1".
                    this.txtRegistrosCostosDirectosIndierctos.Text = (listaCostosDI.Count - 1).ToString();
                }
                else
                {
                    gridDirectosIndirectos.FuenteDatos = new ListaProduccionUnitariaCostoDirectoIndirecto();
                    this.txtRegistrosCostosDirectosIndierctos.Text = "0";
                }
            }
        }

        /// <summary>
        /// Runs after every ctrlAP navigation, registered in InicializarAP. It rebinds and
        /// refreshes the legend and toolbar, then fires several independent service calls whose
        /// callbacks update configuration fields later and in any order. CargarDatosEnGrids and the
        /// busy reset run immediately without waiting for them, so anything that runs before they
        /// answer sees the previous or default values.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            busy_ProduccionUnitaria.IsBusy = true;
            if (gridComponentes.Habilitar){
                gridComponentes.EsEdicion = true;
                gridComponentes.Habilitar = true;
            }
           
            // A record with Id 0 gets the connection's company and branch and today's date, as on
            // first load.
            if (((ProduccionUnitaria)ctrlAP.Entidad).Id == 0)
            {
                var idEmpresa = Principal.DatosConexion.idEmpresa;
                var idSucursal = Principal.DatosConexion.idSucursal;

                    cboEmpresa.SelectedId = idEmpresa;
                    cboSucursal.SelectedId = idSucursal;

                    var fechaHoy = DateTime.Today;
                    cfFechaDesde.Fecha = fechaHoy;

                    ((ProduccionUnitaria)ctrlAP.Entidad).Empresa = new EmpresaDTO { Id = idEmpresa };
                    ((ProduccionUnitaria)ctrlAP.Entidad).Sucursal = new SucursalDTO { Id = idSucursal };
                    ((ProduccionUnitaria)ctrlAP.Entidad).Fecha = fechaHoy;                
                    this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            }

            this.LayoutRoot_Fuente.DataContext = (ProduccionUnitaria)ctrlAP.Entidad;
            BarraBotones barra = PaginaBase.ObtenerBarraBotones();
            barra.ModificarBarra(false);

            PonerQuitarLeyendaAplicado();
            
            // The mask, disallowed concepts and allowed accounts are each stored as the service's
            // reply text.
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave((send, args) =>
            {
                _mascaraCapturaClave = send.ToString();
            });
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerConceptosnoPermitidosenCaptura((send, args) =>
            {
                _conceptosNoPermitidos = send.ToString();
            });
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerCuentasPermitidas((send, args) =>
            {
                _cuentasPermitidas = send.ToString();
            });
            // These company and branch settings keep the previous value when the reply is empty.
            // int.Parse on a non-numeric reply throws inside the callback.
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventarioDecimales", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _numeroDecimalesUsar = int.Parse(send.ToString());
                }
            }, false);

            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosProduccionAplicarsinMateriasPrimas", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _aplicarProduccionesSinMateriaPrima = Convert.ToBoolean(send.ToString());
                }
            }, false);

            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosConceptoInventarioParaEntardasDeProduccion", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _idConceptoInventarioEntradasProduccion = int.Parse(send.ToString());
                }
            }, false);

            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosConceptoInventarioParaSalidasAProduccion", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _idConceptoInventarioSalidasProduccion = int.Parse(send.ToString());
                }
            }, false);

            // A global setting read without company or branch ids. When it is not empty, it
            // overwrites the concept list that ObtenerConfiguraciones stored in field 0.
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo("InventarioConceptosParaCapturaOrigenDestino", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _conceptosParaOrigenesyDestinos = (send == null ? "" : send.ToString());
                }
            });

            // Overwrites _manejaOrigenesEnEntradas and _manejaDestinosEnSalidas, which
            // ObtenerConfiguraciones also sets. The final value depends on which reply lands last.
            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventariosCapturarOrigenEnEntradas", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _manejaOrigenesEnEntradas = Convert.ToBoolean(send.ToString());
                }
            }, false);

            SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(cboEmpresa.SelectedId, cboSucursal.SelectedId, "DiversosInventariosCapturarDestinoEnSalidas", (send, args) =>
            {
                if (!string.IsNullOrEmpty(send.ToString()))
                {
                    _manejaDestinosEnSalidas = Convert.ToBoolean(send.ToString());
                }
            }, false);

            CargarDatosEnGrids();

            busy_ProduccionUnitaria.IsBusy = false;
        }

        private void cboClase_ElementoSeleccionado(object sender, EventArgs e)
        {
        }

        private void txtDecimalesRedondear_CajaTexto_TextChanged(object sender, EventArgs e)
        {
            // The numero value is read from the sender and kept only in a local variable.
            var numero = sender.ToString();
        }

        private void txtDecimalesRedondear_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void txtDecimalesRedondear_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        private void lblResumenConceptos_Hipervinculo_onClick_1(object sender, EventArgs e)
        {

        }

        private void cboClave_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void etiqueta5_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void lblResumenVenci_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }

        private void lblResumenConceptos_Hipervinculo_onClick(object sender, EventArgs e)
        {

        }

        private void lblEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the Empresas screen from the company label link.
            Principal.AbrirPantalla("Empresas");
        }

        private void etiqueta5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the Sucursales screen from the branch label link.
            Principal.AbrirPantalla("Sucursales");
        }

        private void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens a generic catalog for policy types with no combo passed to its constructor.
            // The column list defines how each TipoPoliza property is edited and shown.
            var tiposPoliza = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(null)
            {
                Icono = new System.Windows.Controls.Image
                {
                    Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute))
                },
                Titulo = "Tipo de Póliza (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Tipo de Póliza",
                EtiquetaTotales = "Tipos de Pólizas",
                Width = 700,
                TituloReporte = "Tipo de Póliza",
                TipoEntidadLista = typeof(ListaTipoPoliza),
                TipoEntidad = typeof(TipoPoliza)
            };
            // Column rules: Clave is unique and at most 2 characters; Inicia Enumeración is a
            // required combo limited to Mes or Año, shown through IniciaNumeracionCompleta; Clase
            // is a required combo of ClasePoliza stored by Id, shown by Nombre, with its own
            // required-field message.
            var columnas = new ListaColumnaGrid
            {
                new ColumnaGrid 
                {
                    Unico = true,
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    Encabezado = "Clave",
                    EsObligatorio = false,
                    Longitud = 2,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    PropiedadMapeo = "Clave"
                },
                new ColumnaGrid
                {
                    Encabezado = "Nombre",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    EsObligatorio = false,
                    Longitud = 20,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 225,
                    PropiedadMapeo = "Nombre"
                },
                new ColumnaGrid
                {
                    Encabezado = "Inicia Enumeración",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Combo,
                    EsObligatorio = true,
                    Longitud = 1,
                    ValoresCombo = "Mes|Año",
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 100,
                    PropiedadMapeo = "IniciaNumeracion",
                    Render = "IniciaNumeracionCompleta"
                },
                new ColumnaGrid
                {
                    Encabezado = "Clase",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Combo,
                    EsObligatorio = true,
                    Longitud = 20,
                    Entidad = "ClasePoliza",
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 50,
                    PropiedadMapeo = "ClasePoliza.Id",
                    Render = "ClasePoliza.Nombre",
                    TextoObligatorio = "Debe de indicar la Clase de Póliza"
                },
                new ColumnaGrid
                {
                    Encabezado = "Observaciones",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    EsObligatorio = false,
                    Longitud = 20,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 240,
                    PropiedadMapeo = "Observaciones"
                }
            };
            // Columns must be assigned before Show so the catalog opens with this layout.
            tiposPoliza.Columnas = columnas;
            tiposPoliza.Show();
        }

        /// <summary>
        /// Sender is an object array holding the row index and the column index of the cell about
        /// to be drawn. Both are read into locals only, and the cell is not changed.
        /// </summary>
        private void gridComponentes_AntesDibujarCelda(object sender, EventArgs e)
        {
            var objetosGrid = (object[])sender;
            int index = (int)objetosGrid[0];
            int indexColumna = (int)objetosGrid[1];
        }

        private void gridComponentes_InicioEdicion(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After a one-second delay, refreshes the component counter and clears the per-article
        /// stock, customs and series state so the next row does not inherit the previous article's
        /// values.
        /// </summary>
        private void gridComponentes_FinEdicionRenglon(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(1000, (se, ar) =>
            {
                txtRegistrosComponentes.Text = gridComponentes.ObtenerTotalRegistros().ToString();
                _existeciaDisponible = 0;
                _manejaInfoAduanera = false;
                _manejaSerie = false;
            });
        }

        private void gridComponentes_DespuesEliminarRegistro(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Element 1 of the sender array is the column index. Finishing column 0 clears the
        /// lost-focus flag so gridComponentes_CeldaLostFocus does not start a second lookup for the
        /// same edit.
        /// </summary>
        private void gridComponentes_FinEdicionCelda(object sender, EventArgs e)
        {
            int indiceSelecCombo = int.Parse(((object[])sender)[1].ToString());
            if (indiceSelecCombo == 0)
            {
                _EsBuscarArticuloLostFocus = false;
            }
            TerminaEdicionCelda(sender);
        }

        /// <summary>
        /// Sender is the column index. On F2 the article key box in column 0 is emptied first
        /// whatever the column, and only column 0 then opens the article search. That search's
        /// callback writes the chosen key and runs BuscarArticuloServicioGridComponentes when the
        /// key is not blank.
        /// </summary>
        private void gridComponentes_EditorKeyDown(object sender, KeyEventArgs e)
        {
            int columna = (int)sender;
            if (((object)e.Key).Equals(Key.F2))
            {
                ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text = string.Empty;
                switch (columna)
                {
                    case 0:
                        _buscandoArticuloGridComponentes = true;
                        var buscaArti = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();
                        buscaArti.FiltrarBusqueda(e.Key, typeof(ArticuloServicio), (CajaTexto)gridComponentes.ObtenerControlColumna(0), false, (send, argu) =>
                        {
                            _buscandoArticuloGridComponentes = false;
                            if (send != null)
                            {
                                ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text = ((ArticuloServicio)send).Clave;
                                if (!string.IsNullOrEmpty(((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text.Trim()))
                                {
                                    BuscarArticuloServicioGridComponentes();
                                }
                            }
                        });
                        break;
                    default:
                        break;
                }
            }

            // Escape in column 0 also suppresses the next lost-focus handling, so leaving the cell
            // after cancelling does not start a lookup.
            if ((((object)e.Key).Equals(Key.Escape)) && columna == 0)
            {
                _EsBuscarArticuloLostFocus = false;
            }
        }

        /// <summary>
        /// F2 in column 3 of the cost grid opens the movement history of the cost item chosen in
        /// column 0 for the selected company and branch. The three names are read by reflection
        /// from each combo's SelectedItem, so all three combos need a selection.
        /// </summary>
        private void gridDirectosIndirectos_EditorKeyDown(object sender, KeyEventArgs e)
        {
            int columna = (int)sender;
            if (((object)e.Key).Equals(Key.F2))
            {
                switch (columna)
                {
                    case 3:
                        int idempresa = cboEmpresa.SelectedId;
                        string nombreempresa = ((object)VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Nombre", cboEmpresa.SelectedItem, false)).ToString();
                        int idsucursal = cboSucursal.SelectedId;
                        string nombresucursal = ((object)VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Nombre", cboSucursal.SelectedItem, false)).ToString();
                        ComboText cboCostosIndirectos = (ComboText)gridDirectosIndirectos.ObtenerControlColumna(0);
                        int idcostoindirecto = cboCostosIndirectos.SelectedId;
                        string nombrecostoindirecto = ((object)VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Nombre", cboCostosIndirectos.SelectedItem, false)).ToString();

                        var popUpConsultaMovimientosCostosIndirectos = new PopupConsultaMovimientosCostosIndirectos(idempresa, idsucursal, idcostoindirecto, nombreempresa, nombresucursal, nombrecostoindirecto);
                        popUpConsultaMovimientosCostosIndirectos.Show();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the lost-focus event only for column 1 and only while the gate is set. The gate
        /// is reset to true on every call, so one suppression covers exactly one lost-focus event.
        /// </summary>
        private void gridComponentes_CeldaLostFocus(object sender, EventArgs e)
        {
            int indiceSelecCombo = int.Parse(((object[])sender)[1].ToString());
            if (indiceSelecCombo == 1 && _EsBuscarArticuloLostFocus)
            {
                TerminaEdicionCelda(sender);
            }

            _EsBuscarArticuloLostFocus = true;
        }

        private void gridComponentes_TerminoEdicionRenglon(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads branches with a filter built from the chosen company; company 3 gives
        /// "entidad.Empresa.Id=3". The empty callback means nothing else waits on the reload.
        /// </summary>
        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId, delegate(object ss, EventArgs aa) { }, null);
        }
        
        /// <summary>
        /// Prepares the entity just before ctrlAP saves it. An applied record shows a warning and
        /// returns without EjecutarGrabar, so nothing is saved. Otherwise it stamps location, date,
        /// current time and both concept ids, records the acting user, copies grid rows and marks
        /// lots, then triggers the save.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (((ProduccionUnitaria)ctrlAP.Entidad).Terminada == true)
            {
                CajaAlerta.Mostrar("Esta Produccion esta APLICADA, Solo se puede consultar.");
                return;
            }

            ((ProduccionUnitaria)ctrlAP.Entidad).UbicacionProductoTerminado = new UbicacionProductoTerminado { Id = cboAreaSeccionZona.SelectedId };
            ((ProduccionUnitaria)ctrlAP.Entidad).Fecha = (DateTime)cfFechaDesde.Fecha;
            ((ProduccionUnitaria)ctrlAP.Entidad).Hora = DateTime.Now;
            ((ProduccionUnitaria)ctrlAP.Entidad).ConceptoEntradasPT = new ConceptoEntradaSalida { Id = _idConceptoInventarioEntradasProduccion };
            ((ProduccionUnitaria)ctrlAP.Entidad).ConceptoSalidasMP = new ConceptoEntradaSalida { Id = _idConceptoInventarioSalidasProduccion };
            // A null UsuarioElabora marks a first save, so the current user becomes the creator;
            // on later saves the creator is kept and the user goes into UsuarioModifica.
            if (((ProduccionUnitaria)ctrlAP.Entidad).UsuarioElabora == null)
            {
                ((ProduccionUnitaria)ctrlAP.Entidad).UsuarioElabora = new UsuarioDTO { Id = Principal._datosConexion.idUsuario };
            }
            else
            {
                ((ProduccionUnitaria)ctrlAP.Entidad).UsuarioModifica = new UsuarioDTO { Id = Principal._datosConexion.idUsuario };
            }

            // A grid with no rows leaves the entity's existing detail list in place instead of
            // replacing it with an empty one.
            if(gridComponentes.ObtenerTotalRegistros() > 0)
            ((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle = gridComponentes.ObtenerListaDatos();
            if (gridDirectosIndirectos.ObtenerTotalRegistros() > 0)
            ((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle = gridDirectosIndirectos.ObtenerListaDatos();

            // Every lot gets the production-entry concept as both its concept and its
            // last-movement concept and is flagged as internal production, so lots from the
            // distribution popup are saved as produced here.
            if (((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso != null && ((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso.Count>0)
            {
                foreach (var itemlote in ((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso)
                {
                    itemlote.ConceptoES = new ConceptoEntradaSalida { Id = _idConceptoInventarioEntradasProduccion };
                    itemlote.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida { Id = _idConceptoInventarioEntradasProduccion };
                    itemlote.EsProduccionInterna = true;
                }
            }
            // Must stay last; the save runs with whatever the entity holds at this point.
            ctrlAP.EjecutarGrabar();
        }

        private void cboTipoPoliza_ElementoSeleccionado(object sender, EventArgs e)
        {
        }
        #region Métodos de apoyo
        /// <summary>
        /// The pattern is not anchored, so it succeeds when a valid HH:MM appears anywhere in the
        /// text. "09:45" and "123:45" (through its "23:45") both return true, and "24:00" returns
        /// false because no substring fits.
        /// </summary>
        public static bool esHoraValida(string hora)
        {
            Regex r;

            r = new Regex("([0-1][0-9]|2[0-3]):[0-5][0-9]");
            Match m = r.Match(hora);

            return m.Success;
        }
        private void OcultarActivarControlesCambiar(Visibility _ocultarControlesCambiar)
        {


        }
        /// <summary>
        /// Tells ctrlAP which entity and list types it loads, that Folio is the key property, and
        /// which handlers run before saving and after each search. Both grids also get their row
        /// types and an empty source. This must run before anything navigates ctrlAP, which is why
        /// the Loaded handler calls it first.
        /// </summary>
        private void InicializarAP()
        {
            
            ctrlAP.Busy = busy_ProduccionUnitaria;
            ctrlAP.TipoEntidad = typeof(ProduccionUnitaria);
            ctrlAP.TipoEntidadLista = typeof(ListaProduccionUnitaria);
            ctrlAP.PropiedadClave = "Folio";
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            gridComponentes.TipoEntidadCaptura = typeof(ProduccionUnitariaArticulosComponentes);
            gridComponentes.TipoEntidadCapturaLista = typeof(ListaProduccionUnitariaArticulosComponentes);
            gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
            gridComponentes.EsEditor = true;

            gridDirectosIndirectos.TipoEntidadCaptura = typeof(ProduccionUnitariaCostoDirectoIndirecto);
            gridDirectosIndirectos.TipoEntidadCapturaLista = typeof(ListaProduccionUnitariaCostoDirectoIndirecto);
            gridDirectosIndirectos.FuenteDatos = new ListaProduccionUnitariaCostoDirectoIndirecto();
            this.txtRegistrosCostosDirectosIndierctos.Text = "0";
        }

        /// <summary>
        /// Searches for a record by company, branch, date and folio. The date is sent as
        /// yyyy-MM-dd, so the date picker must hold a value. The reply is either a message starting
        /// with "Error", the exact not-found sentence, or the record as JSON.
        /// </summary>
        private void ObtenerProduccionUnitariaPorParametros()
        {
            this._pidEmpresa = cboEmpresa.SelectedId;
            this._pidSucursal = cboSucursal.SelectedId;
            busy_ProduccionUnitaria.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Produccion/ObtenerProduccionUnitariaPorParametros",
                Params = new Dictionary<string, object>()
                {
                    {"idEmpresa",cboEmpresa.SelectedId},
                    {"idSucursal",cboSucursal.SelectedId},
                    {"fecha",cfFechaDesde.Fecha.Value.ToString("yyyy-MM-dd")},
                    {"folio",txtFolio.Valor}
                },
                AjaxResponse = ((s, a) =>
                {
                    
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        if (!string.IsNullOrEmpty(a.Result))
                        {
                            // A reply starting with "Error" is shown as a warning and leaves the
                            // current record on screen.
                            if (a.Result.Substring(0, 5) == "Error")
                            {
                                CajaAlerta.Mostrar(a.Result, enumTipoAlerta.Precaucion);
                            }
                            else if (((object)a.Result).ToString() == "Producción Unitaria no encontrada")
                            {
                                // For the not-found sentence, a new record is started exactly as
                                // the toolbar New does: empty grids and detail lists, the next key
                                // from BuscarSiguienteClave, then combos reset after 1500 ms.
                                ctrlAP.MostrarNuevo();
                                ctrlAP.NuevoRegistro(true, delegate(object gg, EventArgs aa)
                                {
                                    gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
                                    gridDirectosIndirectos.FuenteDatos = new ListaProduccionUnitariaCostoDirectoIndirecto();
                                    this.txtRegistrosCostosDirectosIndierctos.Text = "0";

                                    ((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle = new ListaProduccionUnitariaArticulosComponentes();
                                    ((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle = new ListaProduccionUnitariaCostoDirectoIndirecto();
                                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                    ctrlAP.BuscarSiguienteClave(true, true, (sss, aaa) =>
                                    {
                                        VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1500, (x, y) =>
                                        {
                                            
                                            var idEmpresa = Principal.DatosConexion.idEmpresa;
                                            var idSucursal = Principal.DatosConexion.idSucursal;
                                            cboEmpresa.SelectedId = idEmpresa;
                                            cboSucursal.SelectedId = idSucursal;
                                           
                                            busy_ProduccionUnitaria.IsBusy = false;
                                        });
                                    });
                                });
                                // Runs right after NuevoRegistro is requested, without waiting for
                                // its callback, so it reads whichever entity ctrlAP holds at that
                                // moment.
                                PonerQuitarLeyendaAplicado();
                            }
                            else
                            {
                                // A found record replaces the entity and is bound immediately. The
                                // grids are then filled from its detail lists, as in
                                // CargarDatosEnGrids.
                                ProduccionUnitaria puCDatos = (ProduccionUnitaria)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), a.Result);
                                ctrlAP.Entidad = puCDatos;
                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                    if (puCDatos == null)
                                    {
                                        puCDatos = new ProduccionUnitaria();
                                    }
                                    if (((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle != null)
                                    {
                                        if (((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle.Count > 0)
                                        {
                                            var listaMPrima = new ListaProduccionUnitariaArticulosComponentes();
                                            foreach (ProduccionUnitariaArticulosComponentes MP in ((ProduccionUnitaria)ctrlAP.Entidad).ComponentesDetalle)
                                            {
                                                listaMPrima.Add(MP);
                                            }

                                            this.gridComponentes.FuenteDatos = listaMPrima;
                                            this.txtRegistrosComponentes.Text = (listaMPrima.Count - 1).ToString();
                                        }
                                        else
                                        {
                                            gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
                                            this.txtRegistrosComponentes.Text = "0";
                                        }
                                    }
                                    
                                    if (((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle != null)
                                    {
                                        if (((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle.Count > 0)
                                        {
                                            var listaCostosDI = new ListaProduccionUnitariaCostoDirectoIndirecto();
                                            foreach (ProduccionUnitariaCostoDirectoIndirecto CDI in ((ProduccionUnitaria)ctrlAP.Entidad).CostoDirectoIndirectoDetalle)
                                            {
                                                listaCostosDI.Add(CDI);
                                            }

                                            this.gridDirectosIndirectos.FuenteDatos = listaCostosDI;
                                            // In this path the cost counter shows the full count;
                                            // 3 cost rows show "3".
                                            this.txtRegistrosCostosDirectosIndierctos.Text = (listaCostosDI.Count).ToString();
                                        }
                                        else
                                        {
                                            gridDirectosIndirectos.FuenteDatos = new ListaProduccionUnitariaCostoDirectoIndirecto();
                                            this.txtRegistrosCostosDirectosIndierctos.Text = "0";
                                        }
                                    }

                                ctrlAP.OcultarNuevo();
                                PonerQuitarLeyendaAplicado();
                            }
                        }
                    }

                    else
                    {
                        // An empty reply only selects the first component row and leaves the
                        // current record as it is.
                        gridComponentes.SeleccionarRenglon(0, false, false, false, false, true, false);
                    }
                    busy_ProduccionUnitaria.IsBusy = false;
                })
            };

            peticion.Request();
        }
        /// <summary>
        /// Requests an article's existence for the given company, branch and inventory account. The
        /// reply handler is empty.
        /// </summary>
        private void CargarExistencia(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Inventarios/ObtenerExistenciaArticulo",
                Params = new Dictionary<string, object>()
                {
                    {"idEmpresa",idEmpresa},
                    {"idSucursal",idSucursal},
                    {"idCuentaInventario",idCuentaInventario},
                    {"idArticulo",idArticulo},
                    {"consultarCantidadProceso",false}
                },
                AjaxResponse = ((s, a) =>
                {
                })
            };

            peticion.Request();
        }
        /// <summary>
        /// Asks for an article's costing type and, when the call has no error, deserializes it into
        /// a local enumTipoCosteoArticulo value.
        /// </summary>
        private void CargarTipoCosteo(long idArticulo)
        {
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Inventarios/ObtenerTipoCostoArticulo",
                Params = new Dictionary<string, object>()
                {
                    
                    {"idArticulo",idArticulo}
                },
                AjaxResponse = ((s, a) =>
                {
                    if (((System.ComponentModel.AsyncCompletedEventArgs)a).Error == null)
                    {
                        Core.Enumeraciones.enumTipoCosteoArticulo datos = (Core.Enumeraciones.enumTipoCosteoArticulo)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Core.Enumeraciones.enumTipoCosteoArticulo), a.Result);
                    }
                })
            };

            peticion.Request();
        }
        /// <summary>
        /// Requests an article's final cost for the given company, branch and account. The reply
        /// handler is empty.
        /// </summary>
        private void ObtenerCostoFinal(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Inventarios/ObtenerCostoFinal",
                Params = new Dictionary<string, object>()
                {
                    {"idEmpresa",idEmpresa},
                    {"idSucursal",idSucursal},
                    {"idCuentaInventario",idCuentaInventario},
                    {"idArticulo",idArticulo},
                },
                AjaxResponse = ((s, a) =>
                {
                })
            };

            peticion.Request();
        }        
        private void CargarDatosdeInventarios()
        {
        }
        /// <summary>
        /// Element 1 of the sender array is the edited column index as text, and element 0 is its
        /// editor control.
        /// </summary>
        private void TerminaEdicionCelda(object sender)
        {
            //0 Articulo
            if (((object[])sender)[1].ToString() == "0" && !_buscandoArticulo)
            {
                // Column 0 is the article key. The lookup starts only when none is already
                // running, so the cell-end and lost-focus events cannot both launch one.
                BuscarArticuloCapturado();
            }

            if (((object[])sender)[1].ToString() == "3")
            {
                // For column 3, an empty editor is set to "0". The quantity in column 8 must be
                // non-zero; otherwise edit is cancelled, a warning is shown and focus returns to
                // column 8 when it closes.
                var objetoRef = ((object[])sender)[0];
                if (((object)objetoRef).GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)objetoRef;
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        txt.Text = "0";
                    }
                    if (((CajaTexto)gridComponentes.ObtenerControlColumna(8)).Text == "0" || ((CajaTexto)gridComponentes.ObtenerControlColumna(8)).Text == "")
                    {
                        gridComponentes.CancelarEdicion = true;
                        CajaAlerta.Mostrar("Debe de Capturar una cantidad", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Ninguno, (Ass, see) =>
                        {
                            ((CajaTexto)gridComponentes.ObtenerControlColumna(8)).Foco(100);
                            // Editing is allowed again only after the user closes the warning, so
                            // the row cannot be committed with a zero quantity meanwhile.
                            gridComponentes.CancelarEdicion = false;
                        });
                    }

                    // Columns 8 and 9 are parsed with an empty cell treated as 0; text that is not
                    // a number makes decimal.Parse throw.
                    decimal cantidad = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridComponentes.ObtenerControlColumna(8)).Text) ? "0" : ((CajaTexto)gridComponentes.ObtenerControlColumna(8)).Text);
                    decimal costoUnitario = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridComponentes.ObtenerControlColumna(9)).Text) ? "0" : ((CajaTexto)gridComponentes.ObtenerControlColumna(9)).Text);
                }
            }
        }
        /// <summary>
        /// Keeps a cost row consistent as its cells are edited. Column 0 picks the cost item and
        /// its unit cost, column 2 turns quantity into amount, and column 3 turns amount back into
        /// quantity. All three branches write into the selected row and its editors.
        /// </summary>
        private void TerminaEdicionCeldaCostosDI(object sender)
        {
            //0 Costo Directo/Indirecto
            if (((object[])sender)[1].ToString() == "0")
            {
                // Only a ComboText editor is handled. Selections whose runtime type is exactly
                // System.Object are skipped, so no cost item is written from them.
                var objetoRef = ((object[])sender)[0];
                if (((object)objetoRef).GetType().Equals(typeof(ComboText)))
                {
                    ComboText cbo = (ComboText)objetoRef;

                    if (cbo.SelectedItem != null)
                    {
                        if (((object)((object)cbo.SelectedItem).GetType()).ToString() != "System.Object")
                        {

                            // The row's CostoDirectoIndirecto is created when missing and then
                            // overwritten with the combo item's Id, Clave and Nombre, read by
                            // reflection. Clave goes through int.Parse, so it must be numeric.
                            if (ObtenerItemSeleccionadoCostosDI().CostoDirectoIndirecto == null)
                            {
                                ObtenerItemSeleccionadoCostosDI().CostoDirectoIndirecto = new CostoDirectoIndirecto
                                {
                                    Id = int.Parse(((object)VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Id", cbo.SelectedItem, false)).ToString()),
                                    Clave = int.Parse(((object)VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Clave", cbo.SelectedItem, false)).ToString())
                                };
                            }
                            //recuperamos el Id y la clave del Combo para guardarlo en la entidad
                            ObtenerItemSeleccionadoCostosDI().CostoDirectoIndirecto.Id = int.Parse(((object)VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Id", cbo.SelectedItem, false)).ToString());
                            ObtenerItemSeleccionadoCostosDI().CostoDirectoIndirecto.Clave = int.Parse(((object)VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Clave", cbo.SelectedItem, false)).ToString());
                            ObtenerItemSeleccionadoCostosDI().CostoDirectoIndirecto.Nombre = (((object)VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Nombre", cbo.SelectedItem, false)).ToString());
                            //coloamos el texto 
                            ((Etiqueta)gridDirectosIndirectos.ObtenerControlColumna(1)).Text = (((object)VelleLio.Silverlight.Base.Tools.ObtenerValorPropiedad("Nombre", cbo.SelectedItem, false)).ToString());
                            //sacamos el extra, que seria el costo del registro seleccionado
                            string costoUnitario = ((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)cbo.SelectedItem).Extra;
                            // Reset before reading so a selection without Extra text yields a unit
                            // cost of 0 instead of the previous row's cost.
                            _costoUnitarioDI = 0;
                            if (!string.IsNullOrEmpty(costoUnitario))
                            {
                                _costoUnitarioDI = decimal.Parse(costoUnitario);
                            }
                        }
                    }
                   
                }
            }
            //2 Cantidad
            if (((object[])sender)[1].ToString() == "2")
            {
                // Quantity column: empty becomes "0", and a zero quantity cancels the edit with a
                // warning until it is closed.
                var objetoRef = ((object[])sender)[0];
                if (((object)objetoRef).GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)objetoRef;
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        txt.Text = "0";
                    }
                    if (((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text == "0" || ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text == "")
                    {
                        gridDirectosIndirectos.CancelarEdicion = true;
                        CajaAlerta.Mostrar("Debe de Capturar una cantidad", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Ninguno, (Ass, see) =>
                        {
                            ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Foco(100);
                            gridDirectosIndirectos.CancelarEdicion = false;
                        });
                    }

                    // The amount is quantity times the unit cost from column 0; 4 units at 12.50
                    // give 50.00, which is stored on the row and shown in column 3.
                    decimal CantidadManejoInfo = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text) ? "0" : ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text);
                    decimal costoUnitario = CantidadManejoInfo * _costoUnitarioDI;
                    ObtenerItemSeleccionadoCostosDI().Importe = costoUnitario;
                    ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Text = (costoUnitario).ToString();
                }
            }
          
            //3 Importe
            if (((object[])sender)[1].ToString() == "3")
            {
                // Amount column: empty becomes "0", and an amount of zero cancels the edit with
                // its own warning.
                var objetoRef = ((object[])sender)[0];
                if (((object)objetoRef).GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto txt = (CajaTexto)objetoRef;
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        txt.Text = "0";
                    }
                    if (((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Text == "0" || ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Text == "")
                    {
                        gridDirectosIndirectos.CancelarEdicion = true;
                        CajaAlerta.Mostrar("El Importe del costo Indirecto no puede ser cero o dejarse vacio", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.Ninguno, (Ass, see) =>
                        {
                            ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Foco(100);
                            gridDirectosIndirectos.CancelarEdicion = false;
                        });
                    }

                    decimal Cantidad = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text) ? "0" : ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text);
                    decimal importe = decimal.Parse(string.IsNullOrEmpty(((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Text) ? "0" : ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Text);
                    // When the typed amount does not equal quantity times unit cost, the quantity
                    // is derived from the amount instead. At a unit cost of 12.50 and quantity 4,
                    // typing 100 gives quantity 8. With a unit cost of 0 the quantity becomes 1
                    // and the typed amount is kept.
                    if (importe != Cantidad * _costoUnitarioDI)
                    {
                        if (_costoUnitarioDI > 0)
                            Cantidad = importe / _costoUnitarioDI;
                        else
                            Cantidad = 1;

                        ObtenerItemSeleccionadoCostosDI().Cantidad = Cantidad;
                        ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(2)).Text = (Cantidad).ToString();
                    }
                    else
                    {
                        // When the amount already matches, it is recomputed from quantity and unit
                        // cost, giving the same value.
                        importe = Cantidad * _costoUnitarioDI;
                    }

                    // Whichever branch ran, the row's Importe and the column 3 text end up with
                    // the same value.
                    ObtenerItemSeleccionadoCostosDI().Importe = importe;
                    ((CajaTexto)gridDirectosIndirectos.ObtenerControlColumna(3)).Text = importe.ToString();
                }
            }
        }

        /// <summary>
        /// Looks up the article key typed in column 0 of the component grid. The quantity column
        /// stays disabled until the lookup resolves. A first request returns the article, and a
        /// second one returns its cost and stock; only then is the row completed and quantity entry
        /// reopened.
        /// </summary>
        private void BuscarArticuloCapturado()
        {
            _buscandoArticulo = true;
            HabilitadesHabilitaColumnasGrid(false);
            ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text = ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text.Trim();
            // A key that is empty after trimming only releases the guard, with no request and no
            // alert.
            if (((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text != string.Empty)
            {
                // Keys other than "0" are formatted with the mask and sent. A key of "0" falls to
                // the next branch and is rejected with an alert.
                if (((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text != "0" && ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text != "")
                {
                    ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text,_mascaraCapturaClave);
                    busy_ProduccionUnitaria.IsBusy = true;
                    // The lookup is scoped to the selected company and branch, with client 0 and
                    // not as a transfer.
                    var request = new AjaxRequest
                    {
                        Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalSL",
                        Params = new Dictionary<string, object>()
                    {                  
                        {"clave",((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text},
                        {"empresa",cboEmpresa.SelectedId},
                        {"sucursal",cboSucursal.SelectedId},
                        { "idCliente", 0},
                        { "esTraspaso",false}
                    },
                        AjaxResponse = new UploadStringCompletedEventHandler((object s, UploadStringCompletedEventArgs a) =>
                        {
                            if (!string.IsNullOrEmpty(a.Result))
                            {
                                // A non-empty reply is an ArticuloDTO. Its name and canonical key
                                // replace the typed text, and it becomes the selected row's
                                // article, so the row is updated before the cost request returns.
                                var itemArticuloResultado = (ArticuloDTO)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ArticuloDTO), a.Result);
                                if (itemArticuloResultado != null)
                                {
                                    ((Etiqueta)gridComponentes.ObtenerControlColumna(1)).Text = (itemArticuloResultado.Nombre);
                                    ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text = (itemArticuloResultado.Clave);
                                    _articuloConversion = itemArticuloResultado;
                                    ObtenerItemSeleccionado().Articulo = itemArticuloResultado;
                                    _manejaSerie = itemArticuloResultado.ManejoSerie;
                                    _manejaInfoAduanera = itemArticuloResultado.ManejoInfoAduanera;
                                    if (itemArticuloResultado.ActivarConversiones)
                                    {
                                        _articuloConversion = (itemArticuloResultado);
                                        _manejaConversiones = true;
                                    }
                                    else
                                    {
                                        _manejaConversiones = false;
                                    }
                                    // The cost starts at 0 here; the real value arrives with the
                                    // second request.
                                    decimal dCosto = 0;
                                    var Costo = "0";
                                    if (!string.IsNullOrEmpty(Costo))
                                    {
                                        dCosto = decimal.Parse(Costo);
                                    }

                                    int idempresa = cboEmpresa.SelectedId;
                                    int idsucursal = cboSucursal.SelectedId;
                                    int idcuentainventario = itemArticuloResultado.CuentaSAInventario.Id;

                                            // The second request sends
                                            // consultarCantidadProceso=true and uses the article's
                                            // inventory account, so CuentaSAInventario must be
                                            // present in the first reply.
                                            AjaxRequest peticion = new AjaxRequest
                                            {
                                                Uri = "Inventarios/ObtenerExistenciayCostoFinal",
                                                Params = new Dictionary<string, object>()
                                                {
                                                    {"idEmpresa",idempresa},
                                                    {"idSucursal",idsucursal},
                                                    {"idCuentaInventario",idcuentainventario},
                                                    {"idArticulo",itemArticuloResultado.Id},
                                                    {"consultarCantidadProceso",true}
                                                },
                                                AjaxResponse = ((ss, aa) =>
                                                {

                                                    if (((System.ComponentModel.AsyncCompletedEventArgs)aa).Error == null)
                                                    {
                                                           // The reply is a JSON list of strings: item 0 is the
                                                           // unit cost and item 1 the available stock.
                                                           // ["15.75","40"] gives cost 15.75 and stock 40. An
                                                           // empty list leaves the row as it was.
                                                           IList<string> respuesta = (List<string>)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(List<string>), aa.Result);
                                                            if (((ICollection<string>)respuesta).Count > 0)
                                                            {
                                                                dCosto = decimal.Parse(respuesta[0]);
                                                                _existeciaDisponible = decimal.Parse(respuesta[1]);
                                                                string Cantidad = ((CajaTexto)gridComponentes.ObtenerControlColumna(2)).Text;
                                                                if (!string.IsNullOrEmpty(Cantidad))
                                                                    decimal.Parse(Cantidad);

                                                                busy_ProduccionUnitaria.IsBusy = false;
                                                                // Quantity entry reopens only here, once cost and
                                                                // stock are known.
                                                                HabilitadesHabilitaColumnasGrid(true);
                                                                ObtenerItemSeleccionado().Articulo.Existencia = _existeciaDisponible;
                                                                ObtenerItemSeleccionado().Articulo.Costo = dCosto;

                                                                // The row gets its own CuentaInventarioDTO built
                                                                // from the article's account fields, plus the
                                                                // article's first unit, whose abbreviation is shown
                                                                // in column 3.
                                                                ObtenerItemSeleccionado().CuentaInventario = new CuentaInventarioDTO()
                                                                {
                                                                    Id = itemArticuloResultado.CuentaSAInventario.Id,
                                                                    Clave = itemArticuloResultado.CuentaSAInventario.Clave,
                                                                    Nombre = itemArticuloResultado.CuentaSAInventario.Nombre
                                                                };
                                                                ObtenerItemSeleccionado().UnidadMedidaUno = itemArticuloResultado.UnidadMedidaUno;
                                                                ((Etiqueta)gridComponentes.ObtenerControlColumna(3)).Text = itemArticuloResultado.UnidadMedidaUno.Abreviacion;
                                                                ((CajaTexto)gridComponentes.ObtenerControlColumna(2)).Foco(0);
                                                                // A row without a concept defaults to the
                                                                // raw-material exit concept; a concept the row
                                                                // already has is kept.
                                                                if (ObtenerItemSeleccionado().ConceptoES == null)
                                                                {
                                                                    ObtenerItemSeleccionado().ConceptoES = new ConceptoEntradaSalida { Id = _idConceptoInventarioSalidasProduccion };
                                                                }
                                                            }
                                                    }
                                                    else
                                                    {
                                                        dCosto = 0;
                                                    }

                                                })
                                            };

                                            peticion.Request();
                                    
                                }
                                // The guard is released as soon as the first reply is handled,
                                // without waiting for the cost request.
                                _buscandoArticulo = false;
                            }
                            else
                            {
                                // An empty first reply reopens quantity entry and shows an alert;
                                // the guard is released when the alert closes.
                                busy_ProduccionUnitaria.IsBusy = false;
                                HabilitadesHabilitaColumnasGrid(true);
                                CajaAlerta.Mostrar("La Clave del Artículo/Servicio no existe o no es válida..",
                                    enumTipoAlerta.Peligro,
                                    enumTipoSecuenciaBotones.Ninguno,
                                (ar, sw) =>
                                {
                                    ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Foco(100);
                                    _buscandoArticulo = false;
                                });
                            }
                        })
                    };
                    request.Request();
                    // One second after sending, the guard is cleared regardless of the reply, so a
                    // slow or lost response cannot block later lookups indefinitely.
                    Tools.TimerUnaSolaVez(1000, (snd, argu) =>
                    {
                        _buscandoArticulo = false;
                    });
                }
                else if (((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text != string.Empty)
                {
                    // Reached for the key "0": the alert returns focus to the key cell and
                    // releases the guard on close.
                    busy_ProduccionUnitaria.IsBusy = false;
                    HabilitadesHabilitaColumnasGrid(true);
                    CajaAlerta.Mostrar("La Clave capturada del Artículo/Servicio no es válida.",
                        enumTipoAlerta.Peligro,
                        enumTipoSecuenciaBotones.Ninguno,
                        (ar, sw) =>
                        {
                            ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Foco(100);
                            _buscandoArticulo = false;
                        });
                }
                else
                {
                    busy_ProduccionUnitaria.IsBusy = false;
                    HabilitadesHabilitaColumnasGrid(true);
                    ((CajaTexto)gridComponentes.ObtenerControlColumna(1)).IsEnabled = false;

                    CajaAlerta.Mostrar("Debe capturar una clave de Artículo/Servicio.",
                        enumTipoAlerta.Peligro,
                        enumTipoSecuenciaBotones.Ninguno,
                        (ar, sw) =>
                        {
                            ((CajaTexto)gridComponentes.ObtenerControlColumna(1)).IsEnabled = true;
                            ((CajaTexto)gridComponentes.ObtenerControlColumna(1)).Foco(100);
                            _buscandoArticulo = false;
                        });
                }
            }
            else
            {
                _buscandoArticulo = false;
            }
        }
       
        /// <summary>
        /// Returns the component grid's current row cast to its row type; the callers assume a row
        /// is selected.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ProduccionUnitariaArticulosComponentes ObtenerItemSeleccionado()
        {
            return (SuperADMINISTRADOR.UI.Core.ProduccionUnitariaArticulosComponentes)gridComponentes.ItemSeleccionado;
        }
   

        /// <summary>
        /// Returns the cost grid's current row cast to its row type; the cost-cell logic writes its
        /// results into it.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ProduccionUnitariaCostoDirectoIndirecto ObtenerItemSeleccionadoCostosDI()
        {
            return (SuperADMINISTRADOR.UI.Core.ProduccionUnitariaCostoDirectoIndirecto)gridDirectosIndirectos.ItemSeleccionado;
        }
        /// <summary>
        /// Flattens identified articles into one text. Each record has ten fields joined by '¬' and
        /// ends with '~', and the last '~' is cut off. A zero costing id, missing customs data or
        /// missing dates become empty fields; Id 5 with only serie "A1" gives "5¬¬¬¬A1¬¬¬¬¬".
        /// </summary>
        private string ObtenerCadenaArticuloIdentificado(ListaArticuloIdentificado lista)
        {
            StringBuilder sb = new StringBuilder();
            string valorDevuelto = string.Empty;

            foreach (ArticuloIdentificado item in lista)
            {
                string fechaEntrada = "";
                string fechaSalida = "";
                string numeroPedimento = "";
                string aduana = "";
                string agenciaAduanal = "";
                string fechapedimento = "";
                string IdArticuloC = string.Empty;
                string IdInformacionA = string.Empty;
                if (item.IdArticuloCosteoId != 0)
                {
                    long NumerodeIdArticuloC = item.IdArticuloCosteoId;
                    IdArticuloC = NumerodeIdArticuloC.ToString();
                }
               
                if (item.IdInformacionAduanera != null)
                {
                     long NumerodeInfAduanera = item.IdInformacionAduanera.Id;
                    IdInformacionA = NumerodeInfAduanera.ToString();

                    numeroPedimento = item.IdInformacionAduanera.NumeroPedimento.ToString();
                    aduana = item.IdInformacionAduanera.Aduana;
                    agenciaAduanal = item.IdInformacionAduanera.AgenciaAduanal;
                    if (item.IdInformacionAduanera.FechaPedimento != null)
                    {
                        var fechaPedim = Convert.ToDateTime(item.IdInformacionAduanera.FechaPedimento);
                        // Dates use yyyy/MM/dd HH:mm:ss. In .NET custom formats '/' is replaced by
                        // the current culture's date separator, so the output follows the culture.
                        fechapedimento = fechaPedim.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                }
                if (item.FechaEntrada != null)
                {
                   DateTime fechentr = Convert.ToDateTime(item.FechaEntrada);
                   fechaEntrada = fechentr.ToString("yyyy/MM/dd HH:mm:ss");
                }


                if (item.FechaSalida != null)
                {
                    var fechasali = Convert.ToDateTime(item.FechaSalida);
                    fechaSalida = fechasali.ToString("yyyy/MM/dd HH:mm:ss");
                }

                sb.Append(string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}~", item.Id.ToString(),
                                                                                             IdArticuloC,//IdArticuloCosteoId
                                                                                             fechaEntrada,//FechaEntrada
                                                                                             fechaSalida,//FechaSalida
                                                                                             item.Serie,//Serie
                                                                                             IdInformacionA,
                                                                                             numeroPedimento,//NumeroPedimento
                                                                                             fechapedimento,//FechaPedimento
                                                                                             aduana,//Aduana
                                                                                             agenciaAduanal//AgenciaAduanal
                                                                )
                            );
            }

            valorDevuelto = sb.ToString();
            if (!string.IsNullOrEmpty(valorDevuelto))
            {
                // Removes the trailing '~' of the last record; an empty list returns an empty
                // string.
                valorDevuelto = valorDevuelto.Substring(0, valorDevuelto.Length - 1);
            }

            return string.Format("{0}", valorDevuelto);
        }
        /// <summary>
        /// Flattens production lots into records of sixteen '¬'-separated fields, each ending with
        /// '~', and removes the final '~'. It also changes the items it reads: unnumbered lots get
        /// their position and missing statuses get Id 1.
        /// </summary>
        private string ObtenerCadenaLotesdeInventarioProduccionEnProceso(ListaLotesdeInventarioProduccionEnProceso lista)
        {
            StringBuilder sb = new StringBuilder();
            string valorDevuelto = string.Empty;

            foreach (LotesdeInventarioProduccionEnProceso item in lista)
            {
                string fechaRegistro = "";
                string fechaUltimoMovimiento = "";
                string fechaCaducidad = "";
                if (item.FechaRegistro != null)
                {
                    // A registration or last-movement date equal to the default 0001-01-01 is sent
                    // as the current time; any other date is sent as is.
                    if (item.FechaRegistro.ToString("yyyyMMdd") != "00010101")
                    {
                        DateTime fechentr = Convert.ToDateTime(item.FechaRegistro);
                        fechaRegistro = fechentr.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        fechaRegistro = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                }
                if (item.FechaUltimoMovimiento != null)
                {
                    if (item.FechaUltimoMovimiento.ToString("yyyyMMdd") != "00010101")
                    {
                        var fechUlMod = Convert.ToDateTime(item.FechaUltimoMovimiento);
                        fechaUltimoMovimiento = fechUlMod.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        fechaUltimoMovimiento = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    }

                }

                if (item.FechaCaducidad != null)
                {
                    var fechaCad = Convert.ToDateTime(item.FechaCaducidad);
                    fechaCaducidad = fechaCad.ToString("yyyy/MM/dd HH:mm:ss");
                }

                // A lot numbered 0 takes its 1-based position in the list, so the third lot
                // becomes 3. IndexOf finds the first equal item in the collection.
                if (item.Numero == 0)
                {
                    item.Numero = ((Collection<LotesdeInventarioProduccionEnProceso>)lista).IndexOf(item)+1;
                }

                // A lot without Identificador shows a warning, and the loop continues and still
                // appends the lot.
                if (string.IsNullOrEmpty(item.Identificador))
                {
                    CajaAlerta.Mostrar("No se permite registrar Lotes sin Número Identificador, El Lote no se registrará",
                    enumTipoAlerta.Precaucion,
                    enumTipoSecuenciaBotones.Ninguno,
                    (ar, sw) =>
                    {
                    });
                }

                string NombreEstatus = string.Empty;
                string Descripcion = string.Empty;
                string DescripcionAdicional = string.Empty;

                if (!string.IsNullOrEmpty(item.Descripcion))
                {
                    Descripcion = item.Descripcion;
                }

                if (!string.IsNullOrEmpty(item.DescripcionAdicional))
                {
                    DescripcionAdicional = item.DescripcionAdicional;
                }


                // A lot without status is given status Id 1 on the item itself before its Id is
                // written out.
                if (item.Estatus == null)
                {
                    item.Estatus = new TiposdeEstatusdeLotes { Id = 1 };
                }
                if (!string.IsNullOrEmpty(item.NombreEstatus))
                {
                    NombreEstatus = item.NombreEstatus;
                }
                sb.Append(string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}¬{10}¬{11}¬{12}¬{13}¬{14}¬{15}~", item.Id.ToString(),//Id
                                                                                                                              item.Numero.ToString(),
                                                                                                                              item.Identificador,
                                                                                                                              fechaRegistro,
                                                                                                                              fechaUltimoMovimiento,
                                                                                                                              fechaCaducidad,
                                                                                                                              item.CantidadOriginal.ToString(),
                                                                                                                              item.CantidadEnSalidas.ToString(),
                                                                                                                              item.CantidadEnEntradas.ToString(),
                                                                                                                              item.Saldo.ToString(),
                                                                                                                              item.CantidadMovimientoActual.ToString(),
                                                                                                                              Descripcion,
                                                                                                                              DescripcionAdicional,
                                                                                                                              item.Estatus.Id,
                                                                                                                              item.EsProduccionInterna.ToString(),
                                                                                                                              NombreEstatus
                                                                )
                            );
            }

            valorDevuelto = sb.ToString();
            if (!string.IsNullOrEmpty(valorDevuelto))
            {
                valorDevuelto = valorDevuelto.Substring(0, valorDevuelto.Length - 1);
            }

            return string.Format("{0}", valorDevuelto);
        }
        /// <summary>
        /// Asks whether the selected company has the INVENTARIOS module and stores the answer when
        /// the service calls back.
        /// </summary>
        public void VerificarModulosEmpresa()
        {
            SuperADMINISTRADOR.UI.Servicios.ServiciosEmpresa.VerificarModuloEmpresa(cboEmpresa.SelectedId, Core.Enumeraciones.enumModulosEmpresa.INVENTARIOS, (ss, aa) =>
            {
                _manejaModuloInventario = (bool)ss;
            });
        }
        /// <summary>
        /// Only the quantity column (2) is toggled; it is locked while an article lookup is
        /// running.
        /// </summary>
        private void HabilitadesHabilitaColumnasGrid(bool habilitar)
        {
            ((CajaTexto)gridComponentes.ObtenerControlColumna(2)).IsEnabled = habilitar;
        }
 
        private void GuardarMovimientodeInventario()
        {
        }
        /// <summary>
        /// Recovers an unsaved capture from isolated storage. An empty file does nothing. Otherwise
        /// the user is asked: "SI" (compared upper-cased) deserializes the stored JSON into the
        /// entity, binds it and puts the toolbar in edit mode, and any other answer deletes the
        /// file.
        /// </summary>
        private void CargarUltimaCapturaNoGrabada()
        {
            string archivoLeido = IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura);
            var ultimaCapturaMI = new ProduccionUnitaria();
            if (archivoLeido != "")
            {
                CajaAlerta.Mostrar("Hay una captura previa sin guardar, desea recuperarla?",
                 enumTipoAlerta.Precaucion,
                 enumTipoSecuenciaBotones.SiNo,
                (aa, jj) =>
                {
                    if (aa.ToString().ToUpper() == "SI")
                    {
                        ultimaCapturaMI = (ProduccionUnitaria)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ProduccionUnitaria), archivoLeido);
                        ctrlAP.MostrarNuevo();
                        ctrlAP.Entidad = new ProduccionUnitaria();
                        ctrlAP.Entidad = ultimaCapturaMI;
                        LayoutRoot_Fuente.DataContext = (ProduccionUnitaria)ctrlAP.Entidad;
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                    }
                    else
                    {
                        IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                    }
                });
            }           
        }
        /// <summary>
        /// Reads the user's extra-options permission from a pipe-separated reply. Field 0 must
        /// parse as a boolean and field 10 holds the allowed concepts, so the reply needs at least
        /// eleven fields. The callback runs only after both are stored.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>()
                {
                    {"idUsuario",PaginaPrincipal.DatosConexion.idUsuario},                    
                },
                AjaxResponse = ((s, a) =>
                {
                    string[] vals = a.Result.Split('|');
                    _otrasOpciones = (bool)(bool.Parse(vals[0]));
                    if (vals[0] != null) { _conceptosPermitidos = ((object)vals[10]).ToString().Trim(); } else { _conceptosPermitidos = string.Empty; };
                    callback(null, new EventArgs());
                })
            };

            peticion.Request();
        }
        #endregion
        #region Excel
        /// <summary>
        /// Exports the component grid when it has rows. The file name is built from the folio text,
        /// the folio left-padded to two characters, today's date as ddMMyyyy and the time as hhmmss
        /// on a 12-hour clock; folio "7" gives "Año 7 Mes 07". With no rows an alert is shown
        /// instead.
        /// </summary>
        private void btnExportarXls_Boton_Click(object sender, EventArgs e)
        {
            if (((List<ProduccionUnitaria>)gridComponentes.FuenteDatos).Count > 0)
            {
                string nombreReporte = "Indicadores de Operación del Año " + (txtFolio.Text) + " Mes " + (txtFolio.Text.PadLeft(2, '0')) + " Generado el" + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                gridComponentes.Exportar(nombreReporte);
            }
            else
            {
                CajaAlerta.Mostrar("No hay Indicadores que exportar",
                enumTipoAlerta.Precaucion,
                enumTipoSecuenciaBotones.Ninguno,
                (se, ar) =>
                {

                });
                return;
            }

        }
        /// <summary>
        /// Same export as the button click handler, reached through the mouse-down event. It counts
        /// rows after casting the grid source to ListaProduccionUnitaria.
        /// </summary>
        private void btnExportarXls_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (((Collection<ProduccionUnitaria>)(ListaProduccionUnitaria)gridComponentes.FuenteDatos).Count > 0)
            {
                string nombreReporte = "Indicadores de Operación del Año " + (txtFolio.Text) + " Mes " + (txtFolio.Text.PadLeft(2, '0')) + " Generado el" + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                gridComponentes.Exportar(nombreReporte);
            }
            else
            {
                CajaAlerta.Mostrar("No hay Indicadores que exportar",
                enumTipoAlerta.Precaucion,
                enumTipoSecuenciaBotones.Ninguno,
                (se, ar) =>
                {

                });
                return;
            }
        }
        #endregion

        private void cboTipodeIndicador_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the finished-product type catalog tied to cboTipoProductoTerminado, so changes
            // made there refer to that combo. Clave is unique with at most 2 characters, Nombre
            // holds up to 50 and Descripción up to 500.
            var TipodeRef = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(cboTipoProductoTerminado)
            {
                Icono = new System.Windows.Controls.Image
                {
                    Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute))
                },
                Titulo = "Tipo de Producto Terminado (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Tipo de Producto Terminado",
                EtiquetaTotales = "Tipo de Productos Terminado ",
                Width = 700,
                TituloReporte = "Tipo de Producto Terminado ",
                TipoEntidadLista = typeof(ListaTipoProductoTerminado),
                TipoEntidad = typeof(TipoProductoTerminado)
            };
            var columnas = new ListaColumnaGrid
            {
                new ColumnaGrid 
                {
                    Unico = true,
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    Encabezado = "Clave",
                    EsObligatorio = false,
                    Longitud = 2,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    PropiedadMapeo = "Clave"
                },
                new ColumnaGrid
                {
                    Encabezado = "Nombre",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    EsObligatorio = false,
                    Longitud = 50,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 225,
                    PropiedadMapeo = "Nombre"
                },
                new ColumnaGrid
                {
                    Encabezado = "Descripción",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    EsObligatorio = false,
                    Longitud = 500,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 240,
                    PropiedadMapeo = "Descripcion"
                }
            };
            TipodeRef.Columnas = columnas;
            TipodeRef.Show();
        }

        private void cboAreaSeccionZona_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the finished-product location catalog tied to cboAreaSeccionZona, whose
            // selected Id becomes the entity's UbicacionProductoTerminado on save. The columns
            // follow the same Clave, Nombre and Descripción layout.
            var TipodeRef = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(cboAreaSeccionZona)
            {
                Icono = new System.Windows.Controls.Image
                {
                    Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute))
                },
                Titulo = "Ubicación del Producto Terminado (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Ubicación del Producto Terminado",
                EtiquetaTotales = "Ubicaciones del Producto Terminado ",
                Width = 700,
                TituloReporte = "Ubicación del Producto Terminado ",
                TipoEntidadLista = typeof(ListaUbicacionProductoTerminado),
                TipoEntidad = typeof(UbicacionProductoTerminado)
            };
            var columnas = new ListaColumnaGrid
            {
                new ColumnaGrid 
                {
                    Unico = true,
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    Encabezado = "Clave",
                    EsObligatorio = false,
                    Longitud = 2,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    PropiedadMapeo = "Clave"
                },
                new ColumnaGrid
                {
                    Encabezado = "Nombre",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    EsObligatorio = false,
                    Longitud = 50,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 225,
                    PropiedadMapeo = "Nombre"
                },
                new ColumnaGrid
                {
                    Encabezado = "Descripción",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    EsObligatorio = false,
                    Longitud = 500,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 240,
                    PropiedadMapeo = "Descripcion"
                }
            };
            TipodeRef.Columnas = columnas;
            TipodeRef.Show();
        }

        private void cboEstatusProduccion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the production status catalog tied to cboEstadodeAvance, with the same
            // three-column layout as the other product catalogs.
            var TipodeRef = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(cboEstadodeAvance)
            {
                Icono = new System.Windows.Controls.Image
                {
                    Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute))
                },
                Titulo = "Estatus del Producto Terminado (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Estatus del Producto Terminado",
                EtiquetaTotales = "Estatus del Producto Terminado ",
                Width = 700,
                TituloReporte = "Ubicación del Producto Terminado ",
                TipoEntidadLista = typeof(ListaEstatusProduccion),
                TipoEntidad = typeof(EstatusProduccion)
            };
            var columnas = new ListaColumnaGrid
            {
                new ColumnaGrid 
                {
                    Unico = true,
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    Encabezado = "Clave",
                    EsObligatorio = false,
                    Longitud = 2,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    PropiedadMapeo = "Clave"
                },
                new ColumnaGrid
                {
                    Encabezado = "Nombre",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    EsObligatorio = false,
                    Longitud = 50,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 225,
                    PropiedadMapeo = "Nombre"
                },
                new ColumnaGrid
                {
                    Encabezado = "Descripción",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    EsObligatorio = false,
                    Longitud = 500,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 240,
                    PropiedadMapeo = "Descripcion"
                }
            };
            TipodeRef.Columnas = columnas;
            TipodeRef.Show();
        }

        private void lblFieldSet1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the catalog of direct and indirect cost items with no combo attached. Its
            // Costo Unitario column is the value that reaches the cost grid as the combo item's
            // Extra, read into _costoUnitarioDI.
            var TipodeRef = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico(null)
            {
                Icono = new System.Windows.Controls.Image
                {
                    Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute))
                },
                Titulo = "Costos Directos e Indirectos del Producto Terminado (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                EtiquetaClave = "Costos Directos e Indirectos del Producto Terminado",
                EtiquetaTotales = "Costos Directos e Indirectos del Producto Terminado ",
                Width = 700,
                TituloReporte = "Costos Directos e Indirectos Producto Terminado ",
                TipoEntidadLista = typeof(ListaCostoDirectoIndirecto),
                TipoEntidad = typeof(CostoDirectoIndirecto)
            };
            // Tipo de costo is a required combo limited to Directo or Indirecto, and Unidad stores
            // a UnidadMedida by Id and shows it by name.
            var columnas = new ListaColumnaGrid
            {
                new ColumnaGrid 
                {
                    Unico = true,
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    Encabezado = "Clave",
                    EsObligatorio = false,
                    Longitud = 2,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    PropiedadMapeo = "Clave"
                },
                new ColumnaGrid
                {
                    Encabezado = "Nombre",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    EsObligatorio = false,
                    Longitud = 50,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 140,
                    PropiedadMapeo = "Nombre"
                },
                new ColumnaGrid
                {
                    Encabezado = "Tipo de costo",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Combo,
                    CamporMostrarPropiedad = "Nombre",
                    EsObligatorio = true,
                    Longitud = 1,
                    ValoresCombo = "Directo|Indirecto",
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 100,
                    PropiedadMapeo = "TipoCosto",
                    Render = "TipoCostoRender"
                },
                new ColumnaGrid
                {
                    Encabezado = "Costo Unitario",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    EsObligatorio = false,
                    Longitud = 20,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Decimal,
                    Width = 85,
                    PropiedadMapeo = "CostoUnitario",
                    Render = "CostoUnitarioRender",
                },
                new ColumnaGrid
                {
                    Encabezado = "Unidad",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.Combo,
                    Entidad = "UnidadMedida",
                    EsObligatorio = false,
                    Longitud = 30,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 100,
                    PropiedadMapeo = "UnidadMedida.Id",
                    CamporMostrarPropiedad="Nombre",
                    Render = "unidadMedidaRender"
                },new ColumnaGrid
                {
                    Encabezado = "Descripción",
                    TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTexto,
                    EsObligatorio = false,
                    Longitud = 500,
                    TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Cadena,
                    Width = 180,
                    PropiedadMapeo = "Descripcion"
                }
            };
            TipodeRef.Columnas = columnas;
            TipodeRef.Show();
        }

        /// <summary>
        /// Looks up the finished article typed in the header box. Company and branch come from the
        /// combos when they are non-zero, otherwise from the connection. Any previous component
        /// list is replaced: a kit's parts become the new rows, and anything else gives an empty
        /// grid ready for manual entry.
        /// </summary>
        private void BuscarArticuloServicio(bool esUltimoRegistro = false)
        {
            busy_ProduccionUnitaria.IsBusy = true;
            var empresa = Principal._datosConexion.idEmpresa;
            var sucursal = Principal._datosConexion.idSucursal;

            if (cboEmpresa.SelectedId != 0)
            {
                empresa = cboEmpresa.SelectedId;
            }
            if (cboSucursal.SelectedId != 0)
            {
                sucursal = cboSucursal.SelectedId;
            }
            // The typed key is formatted with the mask before sending, and CancelarNavegacion
            // keeps focus in the box while the lookup runs.
            txtArticuloServicio.Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(((object)this.txtArticuloServicio.Valor).ToString(), _mascaraCapturaClave);
            txtArticuloServicio.CancelarNavegacion = true;
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL",
                Params = new Dictionary<string, object>()
                    {
                        {"clave",txtArticuloServicio.Valor},
                        {"empresa",empresa},
                        {"sucursal",sucursal},
                        {"esCompleto",true},
                        {"esUltimoRegistro",false}
                    },
                AjaxResponse = ((s, a) =>
                {
                    busy_ProduccionUnitaria.IsBusy = false;

                    // A reply whose first pipe-separated token is "false" or empty means the
                    // article was not found; anything else is read as ArticuloServicio JSON.
                    if (a.Result.Split('|')[0] != "false")
                    {
                        if (a.Result.Split('|')[0] != "")
                        {
                            ArticuloServicio itemArticulo = (ArticuloServicio)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                            // Non-kit articles, and kits with no parts, start with an empty
                            // editable component grid.
                            if (itemArticulo.EsProductoKit == false)
                            {
                                gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
                                this.txtRegistrosComponentes.Text = "0";
                                gridComponentes.Habilitar = true;
                            }else if(((Collection<ArticuloKIT>)itemArticulo.ArticuloKit).Count == 0){
                                gridComponentes.FuenteDatos = new ListaProduccionUnitariaArticulosComponentes();
                                this.txtRegistrosComponentes.Text = "0";
                                gridComponentes.Habilitar = true;
                            }else
                            {
                                // Each kit part becomes one component row carrying its article,
                                // quantity, account and concept, with ArticuloPertenece pointing
                                // at the finished article. A kit of 3 parts gives 3 rows and the
                                // counter "2".
                                var listaComponentes = new ListaProduccionUnitariaArticulosComponentes();
                             
                                foreach (ArticuloKIT AKIT in itemArticulo.ArticuloKit)
                                {
                                    listaComponentes.Add(new ProduccionUnitariaArticulosComponentes
                                    {
                                        Articulo = AKIT.Articulo,
                                        ArticuloPertenece = new ArticuloServicio { Id = itemArticulo.Id, Clave = itemArticulo.Clave, Nombre = itemArticulo.Nombre },
                                        Cantidad = AKIT.Cantidad,
                                        CuentaInventario = AKIT.CuentaInventario,
                                        ConceptoES = AKIT.ConceptoES
                                    });
                                }
                                gridComponentes.FuenteDatos = listaComponentes;
                                this.txtRegistrosComponentes.Text = (listaComponentes.Count - 1).ToString();
                                gridComponentes.Habilitar = true;
                            }

                            ((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio = new ArticuloDTO
                            {
                                Id = itemArticulo.Id,
                                Clave = itemArticulo.Clave,
                                Nombre = itemArticulo.Nombre
                            };

                            // The entity stores only the article's Id, Clave and Nombre, and focus
                            // moves to the observations box so capture continues there.
                            this.txtArticuloServicio.Text = itemArticulo.Clave;
                            this.txtArticuloNombre.Text = itemArticulo.Nombre;
                            this.txtArticuloTipo.Text = itemArticulo.TipoArticulo.Nombre;
                            this.txtArticuloObservaciones.Foco(0);
                        }
                        else
                        {
                            CajaAlerta.Mostrar("El Artículo no existe",
                                enumTipoAlerta.Precaucion,
                                enumTipoSecuenciaBotones.Ninguno,
                            (ss, aa) =>
                            {
                                this.txtArticuloServicio.Foco(100);
                            });
                        }
                    }
                    else
                    {
                        string mensaje = "El Artículo no existe";
                        CajaAlerta.Mostrar(mensaje,
                            enumTipoAlerta.Precaucion,
                            enumTipoSecuenciaBotones.Ninguno,
                        (ss, aa) =>
                        {
                            this.txtArticuloServicio.Foco(100);
                        });
                    }
                })
            };
            peticion.Request(null, RequestManager);
        }

        /// <summary>
        /// Opens the lot distribution popup for the finished article. Existing lots are passed only
        /// when there are any, and a fresh list otherwise. Cantidad must be non-zero, because the
        /// popup spreads that quantity across lots. The article's CuentaSAInventario supplies the
        /// inventory account id.
        /// </summary>
        private void lblProductoTerminadoDisponible_Hipervinculo_onClick(object sender, EventArgs e)
        {
            
            ListaLotesdeInventarioProduccionEnProceso listaLotes = new ListaLotesdeInventarioProduccionEnProceso();
            if (((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso != null)
            {
                if (((Collection<LotesdeInventarioProduccionEnProceso>)((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso).Count > 0)
                {
                    listaLotes = ((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso;
                }
            }

            if (((ProduccionUnitaria)ctrlAP.Entidad).Cantidad != 0)
            {
                long idArtiPadre = ((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio.Id;
                int idcuentainventario = ((ProduccionUnitaria)ctrlAP.Entidad).ArticuloServicio.CuentaSAInventario.Id;
                var popupDistribuciondeLotesProduccion = new PopupDistribuciondeLotesProduccion(
                                                                                            cboEmpresa.SelectedId,
                                                                                            cboSucursal.SelectedId,
                                                                                            idcuentainventario,
                                                                                            idArtiPadre,
                                                                                            listaLotes,
                                                                                            ((ProduccionUnitaria)ctrlAP.Entidad).Cantidad,
                                                                                            ""
                                                                                           );
                // The popup sends its resulting lot list as the sender of CerroVentana, which
                // pdlp_CerroVentana stores on the entity.
                popupDistribuciondeLotesProduccion.CerroVentana += new EventHandler(pdlp_CerroVentana);

                popupDistribuciondeLotesProduccion.Show();
            }
            else
            {
                string mensaje = "No se ha indicado la Cantidad, para determinar cuantos lotes se va a distribuir";
                CajaAlerta.Mostrar(mensaje,
                    enumTipoAlerta.Precaucion,
                    enumTipoSecuenciaBotones.Ninguno,
                (se, ar) =>
                {
                    this.txtCantidad.Foco(10);
                });
            }

        }

        /// <summary>
        /// Replaces the entity's lots only when the popup returns a non-empty list; a null or empty
        /// result keeps the previous lots.
        /// </summary>
        void pdlp_CerroVentana(object sender, EventArgs e)
        {
            var listaLotes = (ListaLotesdeInventarioProduccionEnProceso)sender;
            if (listaLotes != null)
            {
                if (((Collection<LotesdeInventarioProduccionEnProceso>)listaLotes).Count > 0)
                {
                    ((ProduccionUnitaria)ctrlAP.Entidad).ListaLotesdeInventarioProduccionEnProceso = listaLotes;
                    
                }
            }
        }
        private void txtCostoUnitarioFinal_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Sends the whole current entity as JSON to generate the production verification report,
        /// then opens the report viewer when the server answers. The guard ignores clicks while a
        /// request is pending and is cleared in the reply handler.
        /// </summary>
        private void Imprimir()
        {
            if (!_Imprimiendo)
            {
                _Imprimiendo = true;
                var archivoNombre = string.Empty;
                var tipo = string.Empty;

                var titulo = string.Format("VERIFICADOR DE PRODUCCION UNITARIA ");
                busy_ProduccionUnitaria.IsBusy = true;

                var request = new AjaxRequest
                {
                    Uri = "Produccion/GenerarImpresiondeVerificadordeProduccionUnitaria",
                    Params = new Dictionary<string, object>()
                    {
                        {"produccionUNITARIA",VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON((ProduccionUnitaria)ctrlAP.Entidad)}
                    },
                    AjaxResponse = ((s, a) =>
                    {
                        Tools.AbrirVisualizadorReporte(true);
                        _Imprimiendo = false;
                        busy_ProduccionUnitaria.IsBusy = false;
                    })
                };
                request.Request();
            }
        }
        /// <summary>
        /// Fills the selected component row from the article key in column 0. Company and branch
        /// are resolved as in BuscarArticuloServicio. On success the row gets the article, its
        /// inventory account and first unit, and a default exit concept when it has none, and focus
        /// moves to quantity.
        /// </summary>
        private void BuscarArticuloServicioGridComponentes()
        {
            busy_ProduccionUnitaria.IsBusy = true;
            var empresa = Principal._datosConexion.idEmpresa;
            var sucursal = Principal._datosConexion.idSucursal;

            if (cboEmpresa.SelectedId != 0)
            {
                empresa = cboEmpresa.SelectedId;
            }
            if (cboSucursal.SelectedId != 0)
            {
                sucursal = cboSucursal.SelectedId;
            }
            // The header article box is reformatted with the mask here as well, while the key
            // actually sent is the text of column 0.
            txtArticuloServicio.Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(((object)this.txtArticuloServicio.Valor).ToString(), _mascaraCapturaClave);
            txtArticuloServicio.CancelarNavegacion = true;
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL",
                Params = new Dictionary<string, object>()
                    {
                        {"clave",((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text},
                        {"empresa",empresa},
                        {"sucursal",sucursal},
                        {"esCompleto",true},
                        {"esUltimoRegistro",false}
                    },
                AjaxResponse = ((s, a) =>
                {
                    busy_ProduccionUnitaria.IsBusy = false;

                    // "false" or an empty first token means not found; those alerts return focus
                    // to the header article box.
                    if (a.Result.Split('|')[0] != "false")
                    {
                        if (a.Result.Split('|')[0] != "")
                        {
                            ArticuloServicio itemArticulo = (ArticuloServicio)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                            
                            // The row's article holds only Id, Clave and Nombre; this lookup does
                            // not fill stock or cost as BuscarArticuloCapturado does.
                            ObtenerItemSeleccionado().Articulo = new ArticuloDTO{ Id = itemArticulo.Id, Clave = itemArticulo.Clave, Nombre = itemArticulo.Nombre };
                            ObtenerItemSeleccionado().CuentaInventario = new CuentaInventarioDTO { Id = itemArticulo.CuentaSAInventario.Id, Clave = itemArticulo.CuentaSAInventario.Clave, Nombre = itemArticulo.CuentaSAInventario.Nombre };
                            ObtenerItemSeleccionado().UnidadMedidaUno = itemArticulo.UnidadMedidaUno;
                            ((CajaTexto)gridComponentes.ObtenerControlColumna(0)).Text = itemArticulo.Clave;
                            ((Etiqueta)gridComponentes.ObtenerControlColumna(1)).Text = itemArticulo.Nombre;
                            if (ObtenerItemSeleccionado().ConceptoES == null)
                            {
                                ObtenerItemSeleccionado().ConceptoES = new ConceptoEntradaSalida { Id = _idConceptoInventarioSalidasProduccion };
                            }
                            ((CajaTexto)gridComponentes.ObtenerControlColumna(2)).Foco(0);
                        }
                        else
                        {
                            CajaAlerta.Mostrar("El Artículo no existe",
                                enumTipoAlerta.Precaucion,
                                enumTipoSecuenciaBotones.Ninguno,
                            (ss, aa) =>
                            {
                                this.txtArticuloServicio.Foco(100);
                            });
                        }

                    }
                    else
                    {
                        string mensaje = "El Artículo no existe";
                        CajaAlerta.Mostrar(mensaje,
                            enumTipoAlerta.Precaucion,
                            enumTipoSecuenciaBotones.Ninguno,
                        (ss, aa) =>
                        {
                            this.txtArticuloServicio.Foco(100);
                        });
                    }
                })
            };
            peticion.Request(null, RequestManager);
        }
        #endregion
    }
}
