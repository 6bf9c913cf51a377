/*
 * Edits a yearly accounting budget for one company, branch, ledger account and, when the account
 * requires it, one cost center, with one detail row per month. When the host page finishes
 * loading, the page selects the session's company and branch, rebuilds the account tree and the
 * cost-center cache, and asks the persistence control (ctrlAP) for a matching budget. Every search
 * result goes through ResultadoBusqueda, which syncs the combos and trees, and then through
 * AsignarResultadoBusqueda, which binds the grid and totals. Leaving the last level of the account
 * or cost-center selector starts a new search. _tieneCentro, set from each TieneCentroCosto reply,
 * decides whether the center panel shows and whether saving requires a center.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Text;

namespace SuperADMINISTRADOR.UI.Contabilidad.Presupuestos
{
    public partial class Presupuestos : PaginaBase
    {
        /// <summary>
        /// Guards Presupuestos_Loaded so the host page's handlers are attached once even if Loaded
        /// fires more than once.
        /// </summary>
        private bool _loaded;
        private Principal _principal;
        /// <summary>
        /// Holds the latest TieneCentroCosto answer for the selected account; it controls
        /// spCentro's visibility and the cost-center check in ctrlAP_AntesGrabarEntidad.
        /// </summary>
        private bool _tieneCentro;
        /// <summary>
        /// Root cost centers of the company, each with Hijos filled recursively by ObtenerCICG;
        /// ReiniciarCentros scans these roots to build its Id filter.
        /// </summary>
        private ListaCentroCosto _listaCICG;
        /// <summary>
        /// Flat cost-center list as returned by the service, sharing instances with the tree; used
        /// to find a center by Id when restoring a selection.
        /// </summary>
        private ListaCentroCosto _listCICGEmpresa;

        /// <summary>
        /// Wires the detail grid, the company and branch combos, the copy link and both level
        /// selectors; the cost-center panel starts hidden until an account that needs a center is
        /// chosen.
        /// </summary>
        public Presupuestos(Principal principal)
        {
            InitializeComponent();
            _loaded = false;
            Loaded += new RoutedEventHandler(Presupuestos_Loaded);
            _loaded = false;
            _principal = principal;
            InicializarAP();
            #region Eventos crtlGrid
            // Rows are PresupuestoContabilidadDetalle entities and editing starts at column 1; no
            // rows are proposed or added automatically, so the grid keeps the month rows built by
            // IniciarAnio.
            gridDetalle.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.PresupuestoContabilidadDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaPresupuestoContabilidadDetalle);
            gridDetalle.IndiceColumnaPrimerEditor = 1;
            gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.DespuesEliminarRegistro += new EventHandler(gridDetalle_DespuesEliminarRegistro);
            gridDetalle.ProponerUltimoRenglon = false;
            gridDetalle.AgregaRenglonAutomatico = false;
            #endregion
            #region Eventos ctrlAdmPersistencia
            // Picking a company reloads the branches for that company and rebuilds the account
            // tree and cost-center cache for it.
            cboEmpresas.ElementoSeleccionado += new EventHandler((s, a) => {
                cboSucursales.Recargar("entidad.Empresa=" + cboEmpresas.SelectedId,
                    (ss, aa) =>
                    {
                        cboSucursales.Foco(100);
                    });
                ReiniciarCuentas(cboEmpresas.SelectedId);
            });
            cboSucursales.ElementoSeleccionado += new EventHandler((s,a)=>{ });
            #endregion
            lnkAsignarConfiguracion.Hipervinculo_onClick += new EventHandler(lnkAsignarConfiguracion_Hipervinculo_onClick);
            #region Eventos Niveles
            #region Eventos Nivel Cuenta Contable
            // Leaving the last level of the account selector is what triggers the cost-center
            // check and the search.
            controlNivelCuentaContable.PerdioFocoUltimoNivel += new EventHandler(controlNivelCuentaContable_PerdioFocoUltimoNivel);
            controlNivelCuentaContable.NombreNivelSeleccionado += new EventHandler((s,a)=> { lblNombreCuenta.Text = s.ToString(); });
            #endregion
            // Hidden until TieneCentroCosto reports that the selected account uses cost centers.
            spCentro.Visibility = System.Windows.Visibility.Collapsed;
            _tieneCentro = false;
            _listaCICG = new ListaCentroCosto();
            _listCICGEmpresa = new ListaCentroCosto();
            #region Eventos Nivel Centro
            controlNivelCentroCosto.PerdioFocoUltimoNivel += new EventHandler(controlNivelCentroCosto_PerdioFocoUltimoNivel);
            controlNivelCentroCosto.NombreNivelSeleccionado += new EventHandler((s, a) => { lblNombreCentro.Text = s.ToString(); });
            #endregion
            #endregion
        }

        #region Eventos Page y RequestManager
        /// <summary>
        /// Does nothing beyond setting _loaded when no PaginaBase ancestor is found.
        /// </summary>
        private void Presupuestos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                if (this.PaginaBase != null)
                {
                    // The chain runs strictly in sequence: select the session company, rebuild
                    // accounts and centers, reload branches, select the session branch, then
                    // search; the branch id is set only inside the reload callback, after the list
                    // has loaded.
                    PaginaBase.RequestManager.FormComplete += new EventHandler((s,a)=>{
                        cboEmpresas.SelectedId = _principal.DatosConexion.idEmpresa;
                            ReiniciarCuentas(_principal.DatosConexion.idEmpresa,
                                (sss, aaa) =>
                                {
                                    cboSucursales.Recargar("Empresa.Id=" + _principal.DatosConexion.idEmpresa,
                                        (ss, aa) =>
                                        {
                                            cboSucursales.SelectedId = _principal.DatosConexion.idSucursal;
                                            // Searches by id 0 with a pipe-separated filter; for
                                            // company 3 and branch 5 the filter is
                                            // "Empresa.Id=3|Sucursal.Id=5".
                                            ctrlAP.ObtenerEntidad( enumTipoBusquedaEntidad.PorId, 0, string.Format("Empresa.Id={0}|Sucursal.Id={1}", _principal.DatosConexion.idEmpresa, _principal.DatosConexion.idSucursal), busy_presupuestos);
                                        });
                                });
                    });
                    // The print button opens the "Verificador de Presupuestos" screen instead of
                    // printing this page.
                    PaginaBase.btnImprimir_onClick += new EventHandler((s,a)=>{   _principal.AbrirPantalla("Verificador de Presupuestos");});
                    PaginaBase.AyudaPagina = "Ayuda08-21-1Contabilidad-AsignacionPresupuestos.htm";
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Excel, false);
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.PDF, false);
                }                
                _loaded = true;
            }
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Resolved on every access by walking up the visual tree; it can be null when the page is
        /// not hosted in a PaginaBase, which is why the Loaded handler tests it.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Presupuesto Actual
        /// </summary>
        public PresupuestoContabilidad PresupuestoActual
        {
            // The budget is stored as the DataContext of LayoutRoot_Fuente, so assigning it
            // rebinds every control under that element.
            get { return (PresupuestoContabilidad)LayoutRoot_Fuente.DataContext; }
            set { LayoutRoot_Fuente.DataContext = value; }
        }
        #endregion
        #region Eventos gridDetalle
        private void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            
        }

        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs one 100 ms timer rather than acting inside the event, then copies the grid rows
        /// back into Detalle and recomputes the totals from them.
        /// </summary>
        private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            Tools.TimerUnaSolaVez(100,
               (s, a) =>
               {
                   PresupuestoActual.Detalle = gridDetalle.ObtenerListaDatos();
                   SumarTotales();
               });
        }
        #endregion

        #region Control busquedas y AdmP
        /// <summary>
        /// The key property is Anio; the busy indicator is shared with every ObtenerEntidad call on
        /// this page; the generic search opens the "Presupuestos" catalog.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_presupuestos;
            ctrlAP.TipoEntidad = typeof(PresupuestoContabilidad);
            ctrlAP.TipoEntidadLista = typeof(ListaPresupuestoContabilidad);
            ctrlAP.PropiedadClave = "Anio";
            ctrlAP.ControlClave = "";
            ctrlAP.ControlFoco = "";
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ResultadoObtenerBusquedaGenerica += new EventHandler((s,a)=>{ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Presupuestos", "");});
            // The save proceeds only through this handler, which calls EjecutarGrabar itself after
            // filling in the account and center.
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
        }

        /// <summary>
        /// Copies the selected account id into a new CuentaContable that carries only its Id. When
        /// the account needs a center and none is selected (id 0), an alert is shown, focus returns
        /// to the center selector after Aceptar, and the method returns without EjecutarGrabar, so
        /// nothing is saved.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            PresupuestoContabilidad presu = (PresupuestoContabilidad)ctrlAP.Entidad;
            CuentaContable _cuenta = new CuentaContable();
            _cuenta.Id = controlNivelCuentaContable.ObtenerIdSeleccionado(false);
            presu.CuentaContable = _cuenta;
            if (_tieneCentro)
            {
                if( controlNivelCentroCosto.ObtenerIdSeleccionado(false) == 0)
                {
                    CajaAlerta.Mostrar("Debe Indicar un Centro de Costo", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Aceptar,
                        (fs,fa)=>{controlNivelCentroCosto.Foco(150);});
                    return;
                }
                else
                {
                    // _padre is the same ctrlAP.Entidad object as presu.
                    PresupuestoContabilidad _padre = (PresupuestoContabilidad)ctrlAP.Entidad;
                    CentroCosto _centro = new CentroCosto();
                    _centro.Id = controlNivelCentroCosto.ObtenerIdSeleccionado(false);
                    _padre.CentroCosto = _centro;
                }
            }
            ctrlAP.EjecutarGrabar();
        }

        private void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hands the entity found by the persistence control to the shared result handling.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            ResultadoBusqueda((PresupuestoContabilidad)ctrlAP.Entidad);
        }
        #endregion

        #region Controles
        /// <summary>
        /// Copies the first month's budget amount into rows 1 to 11, so 1,000.00 in the first row
        /// gives twelve rows of 1,000.00 and a total of 12,000.00. It needs at least twelve detail
        /// rows. The link is visible only for new budgets, whose Detalle IniciarAnio fills with
        /// twelve months. It then rebinds the grid, refreshes the totals and calls
        /// ModificarBarra(true), whereas loading a search result calls ModificarBarra(false).
        /// </summary>
        private void lnkAsignarConfiguracion_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PresupuestoActual.Detalle = gridDetalle.ObtenerListaDatos();
            decimal total = PresupuestoActual.Detalle[0].ImportePresupuesto;
            for (int i = 1; i < 12; i++)
            {
                PresupuestoActual.Detalle[i].ImportePresupuesto = total;
            }
            gridDetalle.FuenteDatos = PresupuestoActual.Detalle;
            SumarTotales();
            PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
        }
        #endregion
        #region Niveles
        #region CuentaContable
        /// <summary>
        /// Asks the service asynchronously whether the account uses cost centers. If it does not,
        /// the search runs at once with center 0. If it does, the center tree is restricted to that
        /// account's classes and then focused, and the search waits for the center selector.
        /// txtAnio must hold an integer, because Convert.ToInt32 throws on other text.
        /// </summary>
        private void controlNivelCuentaContable_PerdioFocoUltimoNivel(object sender, EventArgs e)
        {
            int _idCuentaContable = controlNivelCuentaContable.ObtenerIdSeleccionado(false);
            ServiciosCuentaContable.TieneCentroCosto( _idCuentaContable,
                (s,a)=>{
                    _tieneCentro = (bool)s;
                    spCentro.Visibility = _tieneCentro ? Visibility.Visible : Visibility.Collapsed;
                    if (!_tieneCentro)
                        BuscarPresupuesto(cboEmpresas.SelectedId, cboSucursales.SelectedId, Convert.ToInt32(txtAnio.Text), _idCuentaContable, 0);
                    else
                        ReiniciarCentros(cboEmpresas.SelectedId, _idCuentaContable, (ss,aa) =>{
                            controlNivelCentroCosto.Focus();
                        });
                });
        }
        #endregion
        #region Centro
        /// <summary>
        /// Searches with both the account and the selected center; a center id of 0 leaves the
        /// center out of the filter.
        /// </summary>
        private void controlNivelCentroCosto_PerdioFocoUltimoNivel(object sender, EventArgs e)
        {
            int _idCuentaContable = controlNivelCuentaContable.ObtenerIdSeleccionado(false);
            int _idCentro = controlNivelCentroCosto.ObtenerIdSeleccionado(false);
            BuscarPresupuesto(cboEmpresas.SelectedId, cboSucursales.SelectedId, Convert.ToInt32(txtAnio.Text), _idCuentaContable, _idCentro);
        }
        #endregion
        #endregion
        #region Busquedas
        /// <summary>
        /// A center id of 0 or less omits the clause: (1, 2, N, 40, 0) gives
        /// "Empresa.Id=1|Sucursal.Id=2|Anio=N|CuentaContable.Id=40", and center 7 appends
        /// "|CentroCosto.Id=7".
        /// </summary>
        private void BuscarPresupuesto(int idEmpresa, int idSucursal, int anio, int idCuentaContable, int idCentroCosto = 0)
        {
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.PorId, 0, string.Format("Empresa.Id={0}|Sucursal.Id={1}|Anio={2}|CuentaContable.Id={3}{4}",
                idEmpresa, idSucursal, anio, idCuentaContable, idCentroCosto > 0 ? "|CentroCosto.Id=" + idCentroCosto.ToString() : ""), busy_presupuestos);
        }
        #endregion

        #region Totales
        /// <summary>
        /// Saldo is the sum over all rows of budget plus reclassified amount. The format uses
        /// thousands grouping and two decimals, so 1234.5 shows as 1,234.50 with culture-dependent
        /// separators. An empty Detalle shows 0.00 in all three labels.
        /// </summary>
        private void SumarTotales()
        {
            lblTotalPresupuesto.Text = PresupuestoActual.Detalle.Select(f => f.ImportePresupuesto).Sum().ToString("#,##0.00");
            lblTotalReclasificado.Text = PresupuestoActual.Detalle.Select(f => f.ImporteReclasificado).Sum().ToString("#,##0.00");
            lblTotalSaldo.Text = PresupuestoActual.Detalle.Select(f => f.ImportePresupuesto + f.ImporteReclasificado).Sum().ToString("#,##0.00");
        }
        #endregion

        #region Niveles Iniciales
        /// <summary>
        /// Rebuilds the account tree for the company, then reloads the cost-center cache; the
        /// callback runs only after both steps, so continuations see both ready.
        /// </summary>
        private void ReiniciarCuentas(int idEmpresa, EventHandler callback = null)
        {
            controlNivelCuentaContable.IdEmpresa = idEmpresa;
            controlNivelCuentaContable.Filtro = "Empresa.Id=" + idEmpresa.ToString();
            controlNivelCuentaContable.ReiniciarEstructura((s, a) =>
               {
                   ObtenerCICG(idEmpresa, callback);
               });
        }

        /// <summary>
        /// Fetches the account, climbs to its top ancestor and uses that ancestor's center classes.
        /// Only root centers from _listaCICG are listed: a root is kept when it or any descendant
        /// has one of the classes. The list starts with "0" so the IN clause is never empty;
        /// classes {4} with a matching root 10 give "Id in (0,10) and Empresa.Id=1". The callback
        /// is invoked on every path, so callers always continue.
        /// </summary>
        private void ReiniciarCentros(int idEmpresa, int idCuentaContable, EventHandler callback = null)
        {
            ServiciosCuentaContable.ObtenerCuentaContablePorId(idCuentaContable,
                (s, a) =>
                {
                    CuentaContable _cuenta = ObtenerCuentaMayor((CuentaContable)s);
                    if (_cuenta.ClaseCentroCosto != null)
                    {
                        if (_cuenta.ClaseCentroCosto.Count > 0)
                        {
                            List<int> _clases = new List<int>();
                            StringBuilder _sb = new StringBuilder("0");
                            foreach (ClaseCentroCosto ccC in _cuenta.ClaseCentroCosto)
                            {
                                _clases.Add(ccC.Id);
                            }
                            if (_clases.Count > 0)
                            {
                                foreach (CentroCosto _centroCosto in _listaCICG)
                                {
                                    if (TieneClaseCentro(_centroCosto, _clases))
                                        _sb.Append("," + _centroCosto.Id.ToString());
                                }
                                controlNivelCentroCosto.IdEmpresa = idEmpresa;
                                controlNivelCentroCosto.Filtro = string.Format("Id in ({0}) and Empresa.Id={1}", _sb.ToString(), idEmpresa.ToString());
                                controlNivelCentroCosto.ReiniciarEstructura((ss, aa) =>
                                {
                                    // After the restricted rebuild, the filter returns to
                                    // company-only.
                                    controlNivelCentroCosto.Filtro = "Empresa.Id=" + idEmpresa.ToString();
                                    if (callback != null)
                                        callback(null, new EventArgs());
                                });
                            }
                            else if (callback != null)
                                callback(null, new EventArgs());
                        }
                        else if (callback != null)
                            callback(null, new EventArgs());
                    }
                    else
                        if (callback != null)
                            callback(null, new EventArgs());
                });
        }

        /// <summary>
        /// Follows Padre links recursively until a node without a parent, so a three-level chain
        /// returns its top account; a null input returns null.
        /// </summary>
        private CuentaContable ObtenerCuentaMayor(CuentaContable _cuenta)
        {
            CuentaContable _cuentaM = null;
            if (_cuenta !=  null)
            {
                if (_cuenta.Padre == null)
                    _cuentaM = _cuenta;
                else
                {
                    _cuentaM = ObtenerCuentaMayor(_cuenta.Padre);
                }
            }
            return _cuentaM;
        }

        /// <summary>
        /// Calls Contabilidad/ObtenerCICG for the company. On success it keeps the flat list and
        /// adds each parentless center to _listaCICG with its subtree attached. On error the lists
        /// are left as they are. The callback runs in both cases.
        /// </summary>
        private void ObtenerCICG(int idEmpresa, EventHandler callback = null)
        {
            AjaxRequest _ajax = new AjaxRequest()
            {
                Uri = "Contabilidad/ObtenerCICG",
                Params = new Dictionary<string, object>() 
                { 
                    {"idEmpresa", idEmpresa }
                },
                AjaxResponse = (s,a)=>{
                    if (a.Error == null)
                    {
                        _listCICGEmpresa = (ListaCentroCosto)(JsonManager.ConvertJsonToObject( typeof(ListaCentroCosto), a.Result));
                        foreach (CentroCosto _cic in _listCICGEmpresa.Where(f => f.Padre == null).ToList())
                        {
                            _cic.Hijos = ObtenerHijosCentroCosto(_cic, _listCICGEmpresa);
                            _listaCICG.Add(_cic);
                        }
                    }
                    if (callback != null)
                        callback(null, new EventArgs());
                }
            };
            _ajax.Request();
        }

        /// <summary>
        /// Collects the entries whose Padre.Id equals the parent's Id and recurses into each one;
        /// Hijos is set on the list's own objects, so the tree and the flat list share the same
        /// instances.
        /// </summary>
        private ListaCentroCosto ObtenerHijosCentroCosto(CentroCosto _padre, ListaCentroCosto _list)
        {
            ListaCentroCosto _hijos = new ListaCentroCosto();
            foreach (CentroCosto _cc in _list.Where(f=>f.Padre != null).Where(f=>f.Padre.Id == _padre.Id).ToList())
            {
                _cc.Hijos = ObtenerHijosCentroCosto(_cc, _list);
                _hijos.Add(_cc);
            }
            return _hijos;
        }

        /// <summary>
        /// Matches when the center's own class is in the list, or when any descendant's is; a root
        /// with no Clase but a child of class 4 matches ids {4}.
        /// </summary>
        private bool TieneClaseCentro(CentroCosto _centro, List<int> _idsClases)
        {
            bool _tieneClaseCentro = false;
            if (_centro.Clase != null)
            {
                if (_idsClases.Where(f => f == _centro.Clase.Id).Count() > 0)
                    _tieneClaseCentro = true;
            }
            if (!_tieneClaseCentro && _centro.Hijos != null)
            {
                foreach (CentroCosto _c in _centro.Hijos)
                {
                    if (TieneClaseCentro(_c, _idsClases))
                        return true;
                }
            }
            return _tieneClaseCentro;
        }
        #endregion

        #region Resultado Busqueda
        /// <summary>
        /// A saved budget (Id not 0) keeps its own company and branch; a new one takes the combos'
        /// values, and a 0 falls back to the session's values. For a new budget, txtAnio holding
        /// "0", "" or "1" becomes the current year; any other text is parsed as the year.
        /// </summary>
        private void ResultadoBusqueda(PresupuestoContabilidad entidad)
        {
            int id_empresa = entidad.Id != 0 ? entidad.Empresa.Id : cboEmpresas.SelectedId;
            int id_sucursal = entidad.Id != 0 ? entidad.Sucursal.Id : cboSucursales.SelectedId;
            id_empresa = id_empresa == 0 ? _principal.DatosConexion.idEmpresa : id_empresa;
            id_sucursal = id_sucursal == 0 ? _principal.DatosConexion.idSucursal : id_sucursal;
            if (entidad.Id == 0)
            {
                entidad.Empresa = new EmpresaDTO { Id = id_empresa};
                entidad.Sucursal = new SucursalDTO { Id = id_sucursal };
                if (txtAnio.Text == "0" || txtAnio.Text == "" || txtAnio.Text == "1")
                {
                    entidad.Anio = DateTime.Now.Year;
                    txtAnio.Text = DateTime.Now.Year.ToString();
                }
                else
                    entidad.Anio = Convert.ToInt32(txtAnio.Text);
            }
            
            // When the company differs from the combo, branches, accounts and centers are all
            // reloaded before the values are assigned; otherwise only the centers are rebuilt, and
            // only when the budget has an account.
            if (cboEmpresas.SelectedId != entidad.Empresa.Id)
            {
                cboEmpresas.SelectedId = id_empresa;
                cboSucursales.Recargar("entidad.Empresa.Id=" + id_empresa,
                    (s, a) =>
                    {
                        cboSucursales.SelectedId = id_sucursal;
                        ReiniciarCuentas(id_empresa,
                            (ss, aa) =>
                            {
                                if (entidad.CuentaContable != null)
                                    ReiniciarCentros(id_empresa, entidad.CuentaContable.Id, (rs,ra)=>{
                                        AsignarResultadoBusqueda(entidad);
                                    });
                                else
                                    AsignarResultadoBusqueda(entidad);
                            });
                    });
            }
            else
            {
                cboSucursales.SelectedId = id_sucursal;
                if (entidad.CuentaContable != null)
                    ReiniciarCentros(id_empresa, entidad.CuentaContable.Id, (rs,ra)=>{
                        AsignarResultadoBusqueda(entidad);
                    });
                else
                    AsignarResultadoBusqueda(entidad);
            }
            // The copy-to-all-months link is shown only for new budgets.
            lnkAsignarConfiguracion.Visibility = entidad.Id == 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// For a new budget, the year is shown and, after one 100 ms timer, focus goes to the
        /// account selector if no account is chosen; otherwise the account is checked for centers,
        /// the center is restored or focused, and grid editing starts. IniciarAnio runs
        /// synchronously before the timer fires, so Detalle already holds twelve rows when it is
        /// bound below.
        /// </summary>
        private void AsignarResultadoBusqueda(PresupuestoContabilidad entidad)
        {
            if (entidad.Id == 0)
            {
                txtAnio.Text = entidad.Anio.ToString();
                Tools.TimerUnaSolaVez(100, (sss, aaa) =>{
                    int _idCuentaContable = controlNivelCuentaContable.ObtenerIdSeleccionado(false);
                    if( _idCuentaContable == 0)
                    {
                        controlNivelCuentaContable.Focus();
                        return;
                    }
                    ServiciosCuentaContable.TieneCentroCosto(_idCuentaContable,
                        (s,a) =>{
                        _tieneCentro = (bool)s;
                        spCentro.Visibility = _tieneCentro ? Visibility.Visible : Visibility.Collapsed;
                        if(_tieneCentro)
                        {
                            int _idCentro = controlNivelCentroCosto.ObtenerIdSeleccionado(false);
                            ReiniciarCentros(cboEmpresas.SelectedId, _idCuentaContable, (ss,aa) =>{
                                if( _idCentro == 0)
                                {
                                    controlNivelCentroCosto.Focus();
                                    return;
                                }
                                // Looks the center up by Id in the flat company list; ToList()[0]
                                // expects it to be present.
                                CentroCosto _centro = _listCICGEmpresa.Where(f=>((CentroCosto)f).Id == _idCentro).ToList()[0];
                                controlNivelCentroCosto.AsignarNivelEdicion(_centro, 0, false, (sc,sa)=>{
                                    gridDetalle.IniciarEdicion(1);
                                });
                            });
                        }
                        else
                        {
                            gridDetalle.IniciarEdicion(1);
                        }
                    });
                });
                IniciarAnio(entidad);
            }
            else
            {
                // For a saved budget, restores the account level and name, checks whether the
                // account uses centers, and restores the stored center before editing starts;
                // without a stored center, focus moves to the center selector instead.
                controlNivelCuentaContable.AsignarNivelEdicion(entidad.CuentaContable.Id, 0, false, (ssss, aaaa) =>
                {
                    lblNombreCuenta.Text = entidad.CuentaContable.Nombre;
                    ServiciosCuentaContable.TieneCentroCosto(entidad.CuentaContable.Id,
                        (s, a) =>
                        {
                            _tieneCentro = (bool)s;
                            spCentro.Visibility = _tieneCentro ? Visibility.Visible : Visibility.Collapsed;
                            if (_tieneCentro)
                            {
                                ReiniciarCentros(entidad.Empresa.Id, entidad.CuentaContable.Id, (sc, sa) =>
                                {
                                    if (entidad.CentroCosto != null)
                                    {
                                        CentroCosto _centro = _listCICGEmpresa.Where(f => f.Id == entidad.CentroCosto.Id).ToList()[0];
                                        controlNivelCentroCosto.AsignarNivelEdicion(_centro, 0, false, (cs, ca) =>
                                        {
                                            lblNombreCentro.Text = entidad.CentroCosto.Nombre;
                                            gridDetalle.IniciarEdicion(1);
                                        });
                                    }
                                    else
                                    {
                                        controlNivelCentroCosto.Foco(100);
                                    }
                                });
                            }
                        });
                });
            }
            // These lines run immediately, before any of the asynchronous callbacks above, binding
            // the grid, PresupuestoActual and totals to the entity.
            gridDetalle.FuenteDatos = entidad.Detalle;
            PresupuestoActual = entidad;
            SumarTotales();
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
        }

        /// <summary>
        /// Replaces Detalle with twelve new rows whose Mes runs from 1 to 12, discarding any
        /// existing rows.
        /// </summary>
        private void IniciarAnio(PresupuestoContabilidad entidad)
        {
            entidad.Detalle = new ListaPresupuestoContabilidadDetalle();
            for (int i = 1; i < 13; i++)
            {
                entidad.Detalle.Add(new PresupuestoContabilidadDetalle { Mes = i });
            }
        }
        #endregion
    }
}
