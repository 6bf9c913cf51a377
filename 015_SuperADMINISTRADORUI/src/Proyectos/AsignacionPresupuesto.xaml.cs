/*
 * Shows a budget assignment for one project phase and lets the user edit, save, copy, delete and
 * print it. Four combos cascade: company reloads branches, branch reloads projects, project
 * reloads phases, and picking a phase asks the server for that phase's assignment. Every server
 * answer lands in Pmanager.Entidad, the one shared state object, and then goes through
 * ResultadoBusqueda. That method chooses the new or the existing case and calls
 * AsignarResultadoBusqueda. AsignarResultadoBusqueda waits for the combos to reload before it
 * binds the form, the detail grid and the totals. Saving and deleting return to the same path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Grid;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System.Collections.Generic;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Proyectos
{
    public partial class AsignacionPresupuesto : PaginaBase
    {
        #region Variables
        /// <summary>
        /// Project accounts fetched once when the page loads. It stays null until that response
        /// arrives, and FinEdicionCelda looks up account ids in it.
        /// </summary>
        private ListaCuentaProyecto _listaCuentaProyecto;
        /// <summary>
        /// True while the print popup is open, so a second click on Imprimir opens no second popup.
        /// The popup's Closing event resets it.
        /// </summary>
        private Boolean _imprimiendo;
        /// <summary>
        /// Loaded can be raised again each time the page re-enters the visual tree. Without this
        /// flag, every grid and toolbar handler would be attached again and would run once per
        /// extra attachment.
        /// </summary>
        private bool _cargado;
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor de la página de Asignación de Presupuesto de Proyectos
        /// </summary>
        public AsignacionPresupuesto()
        {
            InitializeComponent();
            // Runs before the combos and Loaded are wired, so Pmanager already knows its entity
            // types and events when the first search result arrives.
            InicializarAP();
            _imprimiendo = false;
            _cargado = false;
            Loaded += new RoutedEventHandler(AsignacionPresupuesto_Loaded);
            // The hyperlink on each catalog combo opens that catalog's screen in the main page.
            cboEmpresas.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Empresas");
            // First link of the cascade: company, then branch, then project, then phase, then
            // search.
            cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
            cboSucursales.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Sucursales");
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            cboProyecto.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Proyectos");
            cboProyecto.ElementoSeleccionado += new EventHandler(cboProyecto_ElementoSeleccionado);
            cboFase.ElementoSeleccionado += new EventHandler(cboFase_ElementoSeleccionado);
            

        }
        #endregion
        #region Eventos

        void AsignacionPresupuesto_Loaded(object sender, RoutedEventArgs e)
        {
            // Grid and toolbar wiring must happen only once.
            if (!_cargado)
            {
                gridPresupuesto.InicioEdicion += new EventHandler(gridPresupuesto_InicioEdicion);
                gridPresupuesto.DespuesEliminarRegistro += new EventHandler(gridPresupuesto_DespuesEliminarRegistro);
                gridPresupuesto.FinEdicionCelda += new EventHandler(gridPresupuesto_FinEdicionCelda);
                gridPresupuesto.FinEdicionRenglon += new EventHandler(gridPresupuesto_FinEdicionRenglon);
                // Gives the grid the detail row type and the list type it works with, which
                // SumaCargosAbonos and Pmanager_AntesGrabarEntidad later cast FuenteDatos to.
                gridPresupuesto.TipoEntidadCaptura = typeof(AsignacionPresupuestoProyectoDetalle);
                gridPresupuesto.TipoEntidadCapturaLista = typeof(ListaAsignacionPresupuestoProyectoDetalle);

                // PaginaBase is found by walking up the parent chain. If the page has no such
                // ancestor yet, the toolbar, help page and FormComplete stay unwired.
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    this.PaginaBase.AyudaPagina = "Ayuda11-03Proyectos-AsignacionPpto.htm";
                    this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(AsignacionPresupuesto_btnNuevo_onClick);
                    this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(AsignacionPresupuesto_btnNuevo_onClickNormal);
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    this.PaginaBase.ObtenerBarraBotones().btnDeshacer_onClick += new EventHandler(AsignacionPresupuesto_btnDeshacer_onClick);
                    this.PaginaBase.ObtenerBarraBotones().btnEliminar_onClick += new EventHandler(AsignacionPresupuesto_btnEliminar_onClick);
                    // Hides every button and then shows only Nuevo, Guardar, Imprimir and
                    // Eliminar.
                    this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Nuevo, true);
                    this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Guardar, true);
                    this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                    this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Eliminar, true);
                }
                // Starts the account list download without waiting for it. Cell edits need it to
                // have finished.
                ObtenerCuentasProyecto();
                _cargado = true;
            }
        }

        void ObtenerCuentasProyecto()
        {
            var ajRequest = new AjaxRequest();
            ajRequest.Uri = "Proyectos/ObtenerCuentasProyecto";
            ajRequest.Params = new Dictionary<string, object>();
            ajRequest.AjaxResponse += (s, a) =>
                {
                    // The server signals failure with a reply whose first '|'-separated field is
                    // "false", such as "false|text". Such replies are ignored and
                    // _listaCuentaProyecto keeps its previous value.
                    if (a.Result.Split('|')[0] != "false")
                    {
                        _listaCuentaProyecto = (ListaCuentaProyecto)JsonManager.ConvertJsonToObject(typeof(ListaCuentaProyecto), a.Result);
                    }
                };
            ajRequest.Request(null, null);
        }

        /// <summary>
        /// Projects are filtered by both company and branch. For example, company 3 and branch 7
        /// give "entidad.Empresa.Id = 3 and entidad.Sucursal.Id = 7". Nothing runs after the
        /// reload.
        /// </summary>
        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Nota: Para cboProyecto hay que mandar la empresa y la sucursal para hacer el Wheree
            cboProyecto.Recargar(String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (s, a) =>
            {
            });
        }

        void cboProyecto_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Phases are filtered by the chosen project. Once loaded, the phase combo takes focus
            // after a 300 delay and opens its list, so the user can pick straight away.
            cboFase.Recargar("entidad.Proyecto.Id=" + cboProyecto.SelectedId.ToString(), (s, a) =>
                {
                    cboFase.Foco(300);
                    cboFase.DesplegarLista = true;
                });
        }

        void cboFase_ElementoSeleccionado(object sender, EventArgs e)
        {
            BuscarAsignacionPresupuestoProyecto();
        }

        void BuscarAsignacionPresupuestoProyecto()
        {
            // No request is sent until a phase with a positive id is selected.
            if (cboFase.SelectedId > 0)
            {
                // A key-only entity built from the four combo ids. It is both the search filter
                // and the fallback result.
                AsignacionPresupuestoProyecto _ent = new AsignacionPresupuestoProyecto()
                {
                    Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId },
                    Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId },
                    Proyecto = new Proyecto() { Id = cboProyecto.SelectedId },
                    Fase = new FaseProyecto() { Id = cboFase.SelectedId }
                };
                // The filter goes to the server as JSON encoded in Base64, the same form the save
                // request uses.
                string _strEntidad = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_ent));

                AjaxRequest ajRequest = new AjaxRequest();
                ajRequest.Uri = "Proyectos/BuscarAsignacionPresupuestoProyecto";
                ajRequest.Params = new Dictionary<string, object>() { { "strEntidad", _strEntidad } };
                ajRequest.AjaxResponse += (s, a) =>
                {
                    if (a.Result.Split('|')[0] != "false")
                    {
                        AsignacionPresupuestoProyecto _object = ((AsignacionPresupuestoProyecto)JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoProyecto), a.Result));
                        // An Id of 0 means the phase has no assignment yet. The locally built key
                        // entity is then kept, so ResultadoBusqueda takes its new-record branch
                        // with the project and phase already set, rather than clearing the form.
                        Pmanager.Entidad = _object.Id == 0 ? _ent : _object;
                        ResultadoBusqueda();
                    }
                };
                ajRequest.Request(null, null);
            }
        }

        /// <summary>
        /// Replaces the Fase of the bound entity with the full phase from the server. It needs
        /// LayoutRoot_Fuente.DataContext to be bound already, which holds because it is only called
        /// from callbacks run after AsignarResultadoBusqueda binds it. The callback runs only on
        /// success.
        /// </summary>
        void BuscarFaseProyecto(EventHandler _callback = null)
        {
            var ajReq = new AjaxRequest();
            ajReq.Uri = "Proyectos/BuscarFaseProyectoXId";
            ajReq.Params = new Dictionary<string, object>() { { "idFaseProyecto", cboFase.SelectedId } };
            ajReq.AjaxResponse += (s, a) =>
                {
                    if (a.Result.Split('|')[0] != "false")
                    {
                        ((AsignacionPresupuestoProyecto)LayoutRoot_Fuente.DataContext).Fase = (FaseProyecto)JsonManager.ConvertJsonToObject(typeof(FaseProyecto), a.Result);
                        if (_callback != null) _callback(this, new EventArgs());
                    }
                };
            ajReq.Request(null, null);
        }

        private void gridPresupuesto_FinEdicionCelda(object sender, EventArgs e)
        {
            // Column 0 of the grid is the account combo. Its selected id must exist in
            // _listaCuentaProyecto, which must already be loaded, or the [0] index below throws.
            int CuentaProyecto = ((ComboText)(gridPresupuesto.ObtenerControlColumna(0))).SelectedId;
            // Stores the full cached account object on the row, because SumaCargosAbonos reads
            // CuentaProyecto.CuentaTipo.Clave from it.
            gridPresupuesto.ItemSeleccionado.CuentaProyecto = _listaCuentaProyecto.Where(f => f.Id == CuentaProyecto).ToList()[0];
        }

        void gridPresupuesto_FinEdicionRenglon(object sender, EventArgs e)
        {
            // Totals are recomputed after each finished row, not after each cell.
            SumaCargosAbonos();
        }

        void gridPresupuesto_DespuesEliminarRegistro(object sender, EventArgs e)
        {
        }

        void gridPresupuesto_InicioEdicion(object sender, EventArgs e)
        {
        }

        #region PRIVADAS
        /// <summary>
        /// Rows whose account Id is 0 are skipped, as are placeholder rows with no account chosen.
        /// Account type key 1 counts as an abono, and any other key counts as a cargo. For example,
        /// abonos of 1,500 and 2,000 and one cargo of 1,200 give counts 2 and 1, abonos 3,500,
        /// cargos 1,200 and a margin of 2,300. Counts use the same two-decimal format, so they show
        /// as "2.00" and "1.00".
        /// </summary>
        private void SumaCargosAbonos()
        {
            Decimal _Cargos = 0;
            Decimal _Abonos = 0;
            int _CountCargos = 0;
            int _CountAbonos = 0;

            // Each row must have a non-null CuentaProyecto, because its Id is read without a
            // check.
            ListaAsignacionPresupuestoProyectoDetalle _lista = (ListaAsignacionPresupuestoProyectoDetalle)gridPresupuesto.FuenteDatos;
            foreach (AsignacionPresupuestoProyectoDetalle item in _lista)
            {
                if (item.CuentaProyecto.Id != 0)
                {
                    if (item.CuentaProyecto.CuentaTipo.Clave == 1)
                    {
                        _CountAbonos = _CountAbonos + 1;
                        _Abonos = _Abonos + item.Importe;
                    }
                    else
                    {
                        _CountCargos = _CountCargos + 1;
                        _Cargos = _Cargos + item.Importe;
                    }
                }
            }
            txtCountAbonos.Text = _CountAbonos.ToString("#,##0.00");
            txtAbonos.Text = _Abonos.ToString("#,##0.00");
            txtCountCargos.Text = _CountCargos.ToString("#,##0.00");
            txtCargos.Text = _Cargos.ToString("#,##0.00");
            // Margin is abonos minus cargos, so it is negative when cargos are larger.
            txtMargenUtilidad.Text = Convert.ToDecimal((_Abonos - _Cargos)).ToString("#,##0.00");
        }

        #endregion

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The flag is set after Show and cleared by the popup's own Closing handler.
            if (!_imprimiendo)
            {
                var _imp = new popupImpresionAsignacionPresupuesto();
                _imp.Closing += (s, a) => _imprimiendo = false;
                _imp.Show();
                _imprimiendo = true;
            }
        }

        void AsignacionPresupuesto_btnNuevo_onClickNormal(Object sender, EventArgs e)
        {
            // The sender carries a Boolean. True clears to a blank assignment for the connection's
            // company and branch. False keeps the current data as a copy to be saved as a new
            // record. Either way the result is shown through the normal search path.
            NuevaAsignacionPresupuesto((Boolean)sender);
            ResultadoBusqueda();
        }

        void AsignacionPresupuesto_btnDeshacer_onClick(object sender, EventArgs e)
        {
            // Undo leaves new mode and reloads the last saved assignment for the connection's
            // company and branch, not the record that was on screen.
            Pmanager.OcultarNuevo();
            BuscarUltimaAsignacionPresupuestoProyecto();
        }

        void AsignacionPresupuesto_btnEliminar_onClick(object sender, EventArgs e)
        {
            // The deletion runs only after the user answers Si.
            CajaAlerta.Mostrar("¿Esta seguro de Eliminar?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
            {
                if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Si)
                {
                    var ajReq = new AjaxRequest();
                    ajReq.Uri = "Proyectos/EliminarAsignacionPresupuestoProyecto";
                    ajReq.Params = new Dictionary<string, object>()
                    {
                        { "idAsignacionPresupuestoProyecto", ((AsignacionPresupuestoProyecto)LayoutRoot_Fuente.DataContext).Id }
                    };
                    ajReq.AjaxResponse += (s, a) =>
                    {
                        // The reply is a ServerResult. On failure its message is shown as it
                        // comes.
                        ServerResult _resulEliminar = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (_resulEliminar.success)
                        {
                            // After a delete, searching again with the same combos finds no record
                            // (Id 0). The form then shows a new assignment for the same phase.
                            BuscarAsignacionPresupuestoProyecto();
                        }
                        else
                        {
                            CajaAlerta.Mostrar(_resulEliminar.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
                        }
                    };
                    ajReq.Request();
                }
            });
        }

        void AsignacionPresupuesto_btnNuevo_onClick(object sender, EventArgs e)
        {
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Each completed form request ends by showing the latest assignment for the
            // connection's company and branch.
            BuscarUltimaAsignacionPresupuestoProyecto();
        }

        void BuscarUltimaAsignacionPresupuestoProyecto()
        {
            var ajReq = new AjaxRequest();
            ajReq.Uri = "Proyectos/BuscarUltimaAsignacionPresupuestoProyecto";
            // Unlike BuscarAsignacionPresupuestoProyecto, this search ignores the combos and uses
            // only the connection data.
            ajReq.Params = new Dictionary<string, object>()
            {
                { "idEmpresa", this.PaginaPrincipal.DatosConexion.idEmpresa },
                { "idSucursal", this.PaginaPrincipal.DatosConexion.idSucursal }
            };
            ajReq.AjaxResponse += (s, a) =>
            {
                if (a.Result.Split('|')[0] != "false")
                {
                    Pmanager.Entidad = (AsignacionPresupuestoProyecto)JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoProyecto), a.Result);
                    ResultadoBusqueda();
                }
            };
            ajReq.Request();
        }
        #endregion
        #region AdministradorPersistencia
        void InicializarAP()
        {
            // Pmanager shows busy_proyectos during its work and creates and lists entities of
            // these two types.
            Pmanager.Busy = this.busy_proyectos;
            Pmanager.TipoEntidad = typeof(AsignacionPresupuestoProyecto);
            Pmanager.TipoEntidadLista = typeof(ListaAsignacionPresupuestoProyecto);
            // Key combos passed to Pmanager in its own "name,flag|..." format.
            Pmanager.SubClaves = "cboEmpresas,false|cboSucursales,false|cboProyecto,true";
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
            Pmanager.DespuesGrabarEntidad += new EventHandler(Pmanager_DespuesGrabarEntidad);
        }

        void Pmanager_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            // After a save Pmanager passes the saved entity as sender. It becomes the current
            // entity and is bound again.
            Pmanager.Entidad = sender;
            AsignarResultadoBusqueda();
        }

        void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // With more than one row, the last grid row is dropped before saving. For example,
            // four rows send three. A single row is sent as is. Remove changes the grid's own
            // list, so the row also leaves the screen.
            if (((ListaAsignacionPresupuestoProyectoDetalle)(gridPresupuesto.FuenteDatos)).Count > 1)
            {
                var listDetalle = (ListaAsignacionPresupuestoProyectoDetalle)(gridPresupuesto.FuenteDatos);
                listDetalle.Remove(listDetalle[listDetalle.Count - 1]);
                ((AsignacionPresupuestoProyecto)LayoutRoot_Fuente.DataContext).Detalle = listDetalle; //construido el detalle de la asignación del presupuesto
            }

            AsignacionPresupuestoProyecto AsigPres = (AsignacionPresupuestoProyecto)LayoutRoot_Fuente.DataContext;
            // Whichever branch ran, the detail sent is the grid's current list.
            AsigPres.Detalle = (ListaAsignacionPresupuestoProyectoDetalle)(gridPresupuesto.FuenteDatos); //construido el detalle de la asignación del presupuesto

            AjaxRequest ajRequest = new AjaxRequest();
            ajRequest.Uri = "Proyectos/GuardarActualizarAsignacionPresupuestoProyecto";
            ajRequest.Params = new Dictionary<string, object>() { { "_strEntidad", Security.Base64Encode(JsonManager.ConvertObjectToJSON(AsigPres)) } };
            ajRequest.AjaxResponse += (s, a) =>
                {
                    ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (resultado.success == true)
                    {
                        // On success, message carries the saved assignment as JSON encoded in
                        // Base64. It becomes the current entity and the page leaves new mode.
                        AsignacionPresupuestoProyecto _res = (AsignacionPresupuestoProyecto)JsonManager.ConvertJsonToObject(typeof(AsignacionPresupuestoProyecto), Security.Base64Decode(resultado.message));
                        Pmanager.Entidad = _res;
                        ResultadoBusqueda();

                        Pmanager.OcultarNuevo();
                        this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    }
                    else
                    {
                        // On failure, the error is shown, and closing it reloads the phase's
                        // assignment from the combos, dropping unsaved edits.
                        CajaAlerta.Mostrar(resultado.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            BuscarAsignacionPresupuestoProyecto();
                        });
                    }
                };
            ajRequest.Request();
        }

        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            ResultadoBusqueda();
        }

        void ResultadoBusqueda()
        {
            // Every displayed result starts as unmodified.
            this.PaginaBase.ObtenerBarraBotones().ModificaRegistro = false;
            // Si es un Nuevo registro
            #region Si es un Nuevo registro
            if (((AsignacionPresupuestoProyecto)Pmanager.Entidad).Id == 0)
            {
                // Escenario: viene de la caja de captura (busqueza aspx), viene normal
                if (((AsignacionPresupuestoProyecto)Pmanager.Entidad).Proyecto == null)
                {
                    ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Proyecto = new Proyecto();
                    ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Fase = new FaseProyecto();
                }

                // A new entity with no project and no phase is the plain "new" case. It is reset
                // to the connection's company and branch, and the combos are reloaded from those
                // ids. Before this, a null Proyecto is replaced together with Fase.
                if (((AsignacionPresupuestoProyecto)Pmanager.Entidad).Proyecto.Id == 0 && ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Fase.Id == 0)
                {
                    // Pmanager.Entidad is replaced here, so the Empresa and Sucursal reads below
                    // return the connection's ids.
                    NuevaAsignacionPresupuesto(true); // se limpia la entidad

                    cboEmpresas.SelectedId = ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Empresa.Id;
                    cboSucursales.Recargar("entidad.Empresa.Id=" + ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Empresa.Id, (ss, aa) =>
                    {
                        cboSucursales.SelectedId = ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Sucursal.Id;
                        cboProyecto.Recargar(String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1}",
                                               ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Empresa.Id,
                                               ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Sucursal.Id), (sss, aaa) =>
                                               {
                                                   cboProyecto.Foco(200);
                                               });
                    });

                    // For Id 0 RecargarCombos calls back at once, so binding does not wait for the
                    // cascade started above. Both paths only move focus to the project combo.
                    EventHandler _callback = (s, a) =>
                    {
                        cboProyecto.Foco(200);
                    };
                    AsignarResultadoBusqueda(_callback);
                }
                else // se deja el valor que viene
                {
                    // The new entity came from a phase search with no saved assignment. Its ids
                    // are kept, the full phase is fetched and the grid takes focus.
                    Pmanager.MostrarNuevo();

                    EventHandler _callback = (s, a) =>
                    {
                        BuscarFaseProyecto((sss, aaa) => 
                        {
                            this.gridPresupuesto.Foco(200);
                        });
                    };
                    AsignarResultadoBusqueda(_callback);
                }
            }
            #endregion
            #region Si es registro
            else
            {
                // Saved record: new mode is hidden. After binding, the phase is fetched, the grid
                // is focused and the unmodified flag is set again.
                Pmanager.OcultarNuevo();

                EventHandler _callback = (s, a) =>
                {
                    BuscarFaseProyecto((sss, aaa) =>
                        {
                            this.gridPresupuesto.Foco(200);
                        });
                    this.PaginaBase.ObtenerBarraBotones().ModificaRegistro = false;
                };
                AsignarResultadoBusqueda(_callback);
            }
            #endregion
        }

        /// <summary>
        /// Both modes enter new mode. Copy mode sets the header and every detail Id to 0 and clears
        /// each detail's back-reference, so ResultadoBusqueda treats the copy as new. Copy mode
        /// needs Detalle to be non-null.
        /// </summary>
        void NuevaAsignacionPresupuesto(Boolean limpiando)
        {
            Pmanager.MostrarNuevo();

            if (limpiando)
            {
                var limpiar = new AsignacionPresupuestoProyecto()
                    {
                        Empresa = new EmpresaDTO() { Id = ((this.PaginaPrincipal).DatosConexion.idEmpresa) },
                        Sucursal = new SucursalDTO() { Id = ((this.PaginaPrincipal).DatosConexion.idSucursal) }
                    };
                Pmanager.Entidad = limpiar;
            }
            else
            {
                var _Entidad = ((AsignacionPresupuestoProyecto)Pmanager.Entidad);
                _Entidad.Id = 0;
                foreach (var _DetallePresupuesto in _Entidad.Detalle)
                {
                    _DetallePresupuesto.Id = 0;
                    _DetallePresupuesto.AsignacionPresupuesto = null;
                }
            }
        }

        /// <summary>
        /// Binding waits for RecargarCombos, so the combos already show the entity's values when
        /// DataContext and the grid are set. The callback runs before the totals are recomputed.
        /// </summary>
        void AsignarResultadoBusqueda(EventHandler callback = null)
        {
            RecargarCombos((s, a) =>
            {
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                Pmanager.TotalRegistros();

                // The grid edits the entity's own Detalle list, so edits reach the entity without
                // copying.
                gridPresupuesto.FuenteDatos = ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Detalle;

                if (callback != null) callback(this, new EventArgs());
                SumaCargosAbonos();
            });
        }
        #endregion
        #region Combos
        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // A company change reloads the branches only. The projects reload after a branch is
            // chosen.
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString(), (s, a) =>
            {
            });

        }
        /// <summary>
        /// For a saved entity the reloads are chained: branches after company, projects after
        /// branch, phases after project. Each step sets SelectedId from the entity, and the
        /// callback runs only after the phase is selected. For Id 0 the callback runs at once with
        /// the combos untouched.
        /// </summary>
        void RecargarCombos(EventHandler _callBack = null)
        {
            // Si es registro
            if (((AsignacionPresupuestoProyecto)Pmanager.Entidad).Id > 0)
            {
                cboEmpresas.SelectedId = ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Empresa.Id;
                cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId.ToString(), (s, a) =>
                {
                    cboSucursales.SelectedId = ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Sucursal.Id;
                    cboProyecto.Recargar(String.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1}",
                                           cboEmpresas.SelectedId.ToString(), cboSucursales.SelectedId), (ss, aa) =>
                                           {
                                               cboProyecto.SelectedId = ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Proyecto.Id;
                                               cboFase.Recargar("entidad.Proyecto.Id=" + cboProyecto.SelectedId.ToString(), (sss, aaa) =>
                                                   {
                                                       cboFase.SelectedId = ((AsignacionPresupuestoProyecto)Pmanager.Entidad).Fase.Id;
                                                       if (_callBack != null) _callBack(this, new EventArgs());
                                                   });
                                           });
                });
            }
            else
            {
                if (_callBack != null) _callBack(this, new EventArgs());
            }

        }
        #endregion
        #region Propiedades
        private PaginaBase PaginaBase
        {
            // Resolved by walking the parent chain on each access, with nothing cached, so it
            // reflects where the page is placed at that moment.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
        private Principal PaginaPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }
        #endregion
    }
}
