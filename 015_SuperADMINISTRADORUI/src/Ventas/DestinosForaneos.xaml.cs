/*
 * Edits one record per company and branch, holding a grid of detail rows whose ImporteComision
 * values are summed into a displayed total. The constructor wires the control events, and Loaded
 * sets up the persistence control ctrlAP. When the form completes, the connection's company is
 * selected and ctrlAP is asked for entity id 0, with a blank record built if that id stays 0.
 * Picking a company reloads the branch combo, and picking a branch asks the server for that
 * company/branch pair, binding either the existing record or a new one that carries both ids.
 * Saving runs through ctrlAP's AntesGrabarEntidad, which posts the entity with the grid rows and
 * rebinds the server's reply; _estaGrabando blocks a second save while one is pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using System.ServiceModel;
using VelleLio.Silverlight.Modelos.Entidades;
using VelleLio.Silverlight.Modelos.Controles;
using SLVisifire.Charts;
using System.Windows.Threading;
using System.Linq.Expressions;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class DestinosForaneos : VelleLio.Silverlight.Controls.PaginaBase
    {
        //Banderas
        bool _estaGrabando;
        /// <summary>
        /// Only subscribes to events and sets grid types; ctrlAP setup and page-level subscriptions
        /// wait for Loaded, where the parent page is reachable.
        /// </summary>
        public DestinosForaneos()
        {
            InitializeComponent();
            // Cleared here and again on every save outcome, so a new save is accepted only after
            // the previous one has been answered or refused.
            _estaGrabando = false;

            this.Loaded += new RoutedEventHandler(DestinosForaneos_Loaded);
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            // The sender is cast to AdministradorPersistencia, so this handler assumes ctrlAP
            // raises the event itself; "DestinoForaneo" selects which generic search is shown.
            ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((VelleLio.Silverlight.Controls.AdministradorPersistencia)s, "DestinoForaneo", "");
            };
            gridPresupuestos.InicioEdicion += new EventHandler(gridPresupuestos_InicioEdicion);
            gridPresupuestos.DespuesEliminarRegistro += new EventHandler(gridPresupuestos_DespuesEliminarRegistro);
            gridPresupuestos.FinEdicionCelda += new EventHandler(gridPresupuestos_FinEdicionCelda);
            // The grid uses these two types for the rows it creates and for the list
            // ObtenerListaDatos hands back at save time.
            gridPresupuestos.TipoEntidadCaptura = typeof(DestinoForaneoDetalle);
            gridPresupuestos.TipoEntidadCapturaLista = typeof(ListaDestinoForaneoDetalle);
            // Each finished row refreshes the total, so txtTotalCapturado follows edits row by
            // row.
            gridPresupuestos.FinEdicionRenglon += delegate(object s, EventArgs a)
            {
                SumarTotalCapturado();
            };
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboEmpresas.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                PaginaPrincipal.AbrirPantalla("Empresas");
            };
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            cboSucursales.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                PaginaPrincipal.AbrirPantalla("Sucursales");
            };

        }

        /// <summary>
        /// InicializarAP runs before the FormComplete subscription, so ctrlAP is already configured
        /// when FormComplete asks it for an entity.
        /// </summary>
        void DestinosForaneos_Loaded(object sender, RoutedEventArgs e)
        {
            InicializarAP();
            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            Barra.btnNuevo_onClickNormal += new EventHandler(Barra_btnNuevo_onClickNormal);
            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
            if (PaginaBase != null)
            {
                PaginaBase.AyudaPagina = "Ayuda02-06-4Ventas-DestinosForaneos.htm"; 
            } 
        }

        /// <summary>
        /// Id 0 is passed with an empty string; if the entity that comes back still has Id 0, a
        /// blank record is prepared with cleared detail.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresas.SelectedId = PaginaPrincipal.DatosConexion.idEmpresa;
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.PorId, 0, "", busy_destinos_foraneos, delegate(object s, EventArgs a)
            {
                if (((DestinoForaneo)ctrlAP.Entidad).Id == 0)
                {
                    AsignarNuevo(true);
                }
            });
        }

        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            BuscarEntidadPorEmpresaSucursal(null);
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The old branch list is dropped before reloading with a filter on the chosen company
            // id, then focus moves to the branch combo after 500.
            cboSucursales.ItemsSource = null;
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, delegate(object s, EventArgs a)
            {
                cboSucursales.Foco(500);
            }, null, "0");
        }

        void gridPresupuestos_FinEdicionCelda(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A deleted row counts as a change, so the toolbar is marked modified and the total is
        /// recalculated.
        /// </summary>
        void gridPresupuestos_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            Barra.ModificarBarra(true);
            SumarTotalCapturado();
        }

        /// <summary>
        /// Starting an edit focuses the text box in column 0 of the active row.
        /// </summary>
        void gridPresupuestos_InicioEdicion(object sender, EventArgs e)
        {
            ((CajaTexto)gridPresupuestos.ObtenerControlColumna(0)).Foco(0);
        }

        /// <summary>
        /// Branches must be reloaded for the record's company before its Clave id can be selected,
        /// so binding and totals run inside the reload callback; a result with no Empresa rebinds
        /// nothing.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            if (((DestinoForaneo)ctrlAP.Entidad).Empresa != null)
            {
                cboEmpresas.SelectedId = ((DestinoForaneo)ctrlAP.Entidad).Empresa.Id;
                cboSucursales.ItemsSource = null;
                cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, delegate(object s, EventArgs a)
                    {
                        cboSucursales.SelectedId = ((DestinoForaneo)ctrlAP.Entidad).Clave.Id;
                        this.LayoutRoot_Fuente.DataContext = (DestinoForaneo)ctrlAP.Entidad;
                        gridPresupuestos.FuenteDatos = ((DestinoForaneo)ctrlAP.Entidad).Detalle;
                        SumarTotalCapturado();
                    }, null, "0");
            }
        }


        /// <summary>
        /// With rows of 1200.5 and 300 the loop gives 1500.5, shown as "1,500.50"; an empty list
        /// shows "0.00", and a null source leaves the previous text in place.
        /// </summary>
        private void SumarTotalCapturado()
        {
            if (gridPresupuestos.FuenteDatos != null)
            {
                ListaDestinoForaneoDetalle lista = ((ListaDestinoForaneoDetalle)gridPresupuestos.FuenteDatos);
                Decimal tot = 0;
                foreach (DestinoForaneoDetalle item in lista)
                {
                    tot = tot + item.ImporteComision;
                }
                txtTotalCapturado.Text = tot.ToString("#,##0.00");
            }
        }


        #region "AP"

        /// <summary>
        /// Both ControlFoco and ControlClave point at cboSucursales, and "Clave" is the entity
        /// property holding the branch, so the branch acts as the record's key.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_destinos_foraneos;
            ctrlAP.TipoEntidad = typeof(DestinoForaneo);
            ctrlAP.TipoEntidadLista = typeof(ListaDestinoForaneo);
            ctrlAP.ControlFoco = "cboSucursales";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.ControlClave = "cboSucursales";
            busy_destinos_foraneos.IsBusy = false;
            ctrlAP.TotalRegistros();
        }

        /// <summary>
        /// A call made while _estaGrabando is true returns without doing anything.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (_estaGrabando == false)
            {
                _estaGrabando = true;
                DestinoForaneo _entity = (DestinoForaneo)LayoutRoot_Fuente.DataContext;
                // The grid's current rows replace the bound entity's Detail just before sending,
                // so edits not yet in the entity are included.
                _entity.Detalle = (ListaDestinoForaneoDetalle)gridPresupuestos.ObtenerListaDatos();
                if (_entity.Detalle.Count > 0)
                {
                    AjaxRequest request = new AjaxRequest();
                    request.Uri = "Ventas/GuardarActualizarDestinoForaneo";
                    request.Params = new Dictionary<string, object>();
                    // The entity is serialized to JSON and then Base64-encoded into the single
                    // "obj" parameter.
                    request.Params.Add("obj", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_entity)));

                    request.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        if (a.Error == null)
                        {
                            // Failure is detected by the text "{success:false" appearing in the
                            // reply, not by parsing; any other reply is read as the saved
                            // DestinoForaneo.
                            if (a.Result.Contains("{success:false") == false)
                            {
                                // The server's copy replaces the local entity, so the id it
                                // assigned becomes IdAnterior and the grid is rebound to the
                                // returned detail.
                                _entity = (DestinoForaneo)JsonManager.ConvertJsonToObject(typeof(DestinoForaneo), a.Result);
                                ctrlAP.Entidad = _entity;
                                ctrlAP.IdAnterior = _entity.Id;
                                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                ctrlAP.OcultarNuevo();
                                PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                                Barra.ModificarBarra(false);
                                ctrlAP.TotalRegistros();
                                gridPresupuestos.FuenteDatos = ((DestinoForaneo)LayoutRoot_Fuente.DataContext).Detalle;
                                SumarTotalCapturado();
                                _estaGrabando = false;
                            }
                            else
                            {
                                _estaGrabando = false;
                                // On a refused save the same reply is parsed as ServerResult and
                                // its message shown as an error alert.
                                ServerResult objServerResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                CajaAlerta.Mostrar(objServerResult.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.OK);
                            }
                        }
                        else
                        {
                            // A transport error only clears the flag; nothing is shown to the
                            // user.
                            _estaGrabando = false;
                        }
                    };
                    request.Request();
                }
                else
                {
                    // The flag is cleared only when the alert is closed, and editing restarts at
                    // column 1 of the grid.
                    CajaAlerta.Mostrar("No se puede guardar sin Detalle.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.OK, delegate(object a, EventArgs s) { gridPresupuestos.IniciarEdicion(1); _estaGrabando = false; });
                }
            }
        }

        #endregion

        #region "PROCEDIMIENTOS"
        /// <summary>
        /// Called from branch selection with no callback; the optional callback runs after the
        /// entity and grid are bound.
        /// </summary>
        private void BuscarEntidadPorEmpresaSucursal(EventHandler _callback = null)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "Ventas/BuscarDestinoForaneo";
            request.Params = new Dictionary<string, object>();
            request.Params.Add("idEmpresa", cboEmpresas.SelectedId);
            request.Params.Add("idSucursal", cboSucursales.SelectedId);
            
            request.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a) {
                // The reply is parsed as DestinoForaneo directly; an Id of 0 means no record
                // exists yet for this company/branch pair.
                DestinoForaneo objDestinoForaneo = (DestinoForaneo)JsonManager.ConvertJsonToObject(typeof(DestinoForaneo), a.Result);
                ctrlAP.Entidad = objDestinoForaneo;
                if (((DestinoForaneo)ctrlAP.Entidad).Id != 0)
                {
                    ctrlAP.IdAnterior = ((DestinoForaneo)ctrlAP.Entidad).Id;
                }
                else
                {
                    // A new record gets Empresa and Clave objects with the combo ids, so a later
                    // save keeps the pair the user picked.
                    if (((DestinoForaneo)ctrlAP.Entidad).Empresa == null)
                    {
                        ((DestinoForaneo)ctrlAP.Entidad).Empresa = new EmpresaDTO();
                    }
                    ((DestinoForaneo)ctrlAP.Entidad).Empresa.Id = cboEmpresas.SelectedId;
                    if (((DestinoForaneo)ctrlAP.Entidad).Clave == null)
                    {
                        ((DestinoForaneo)ctrlAP.Entidad).Clave = new SucursalDTO();
                    }
                    ((DestinoForaneo)ctrlAP.Entidad).Clave.Id = cboSucursales.SelectedId;
                }
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                // A missing detail list is replaced with an empty one so the grid and
                // SumarTotalCapturado always get a list.
                if (objDestinoForaneo.Detalle == null)
                {
                    objDestinoForaneo.Detalle = new ListaDestinoForaneoDetalle();
                }
                gridPresupuestos.FuenteDatos = objDestinoForaneo.Detalle;
                SumarTotalCapturado();
                // An existing record leaves the toolbar unmodified; a new one shows the new state,
                // marks the toolbar modified and opens editing at column 1.
                if (objDestinoForaneo.Id != 0)
                {
                    ctrlAP.OcultarNuevo();
                    Barra.ModificarBarra(false);
                }
                else
                {
                    ctrlAP.MostrarNuevo();
                    Barra.ModificarBarra(true);
                    gridPresupuestos.IniciarEdicion(1);
                }
                if (_callback != null)
                {
                    _callback(this, new EventArgs());
                }
            };
            request.Request();
        }



        #endregion

        #region "Eventos" 
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionDestinosForaneos objPopupImpresionDestinosForaneos = new PopupImpresionDestinosForaneos();
            objPopupImpresionDestinosForaneos.Show();
        }

        /// <summary>
        /// The toolbar passes a Boolean as the sender, which becomes AsignarNuevo's limpiandoDatos
        /// flag.
        /// </summary>
        void Barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            AsignarNuevo((Boolean)sender);
        }

        /// <summary>
        /// With true the grid starts empty; with false the current rows are kept but each row Id is
        /// set to 0, so their values carry over into the new record.
        /// </summary>
        public void AsignarNuevo(Boolean limpiandoDatos)
        {
            ctrlAP.Entidad = new DestinoForaneo();
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
            ctrlAP.MostrarNuevo();
            cboEmpresas.SelectedId = PaginaPrincipal.DatosConexion.idEmpresa;
            // The grid changes happen in the branch reload callback, after the combo holds the
            // connection company's branches.
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, delegate(object s, EventArgs a)
            {
                if (limpiandoDatos)
                {
                    gridPresupuestos.FuenteDatos = new ListaDestinoForaneoDetalle();
                }
                else
                {
                    foreach (DestinoForaneoDetalle objGastosViaje2 in (ListaDestinoForaneoDetalle)gridPresupuestos.FuenteDatos)
                    {
                        objGastosViaje2.Id = 0;
                    }
                }
                SumarTotalCapturado();
                Barra.ModificarBarra(true);
                cboSucursales.Foco(100);
            }, null, "0");
        }
        #endregion
         

        #region "Propiedades"

        /// <summary>
        /// Pagina principal del sitema.
        /// </summary>
        Home.Principal PaginaPrincipal
        {
            get
            {
                // Resolved on every access through AdministradorPersistencia rather than stored in
                // a field.
                return (Home.Principal)AdministradorPersistencia.ObtenerPaginaPrincipal(this);
            }
        }

        /// <summary>
        /// Pagina actual.
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this);
            }
        }

        VelleLio.Silverlight.Controls.BarraBotones Barra
        {
            get
            {
                // The parent page is found from cboEmpresas instead of this, and its button bar is
                // returned.
                VelleLio.Silverlight.Controls.PaginaBase objPaginaBase = (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), cboEmpresas);
                VelleLio.Silverlight.Controls.BarraBotones objReporteOperativo = objPaginaBase.ObtenerBarraBotones();
                return objReporteOperativo;
            }
        }
        #endregion


    }
}
