/*
 * Loads, edits and saves one budget assignment record per year, month and company, holding detail
 * rows of salesperson, branch and amount. Choosing a company or month calls
 * BuscarEntidadPorAnioMes, which posts the year, month and company to the server and binds the
 * returned entity to ctrlAP.Entidad, LayoutRoot_Fuente.DataContext and the grid, which are kept
 * pointing at the same object. Saving goes through ctrlAP's before-save event: grid rows are
 * copied into the entity, posted as JSON, and the server's reply is rebound the same way. The New
 * button asks the server which month to open next. The _loaded and _estaGrabando flags guard
 * against repeated setup and overlapping saves, and the running total is refreshed after every
 * change to the rows.
 */
using System;
using System.Windows; 
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

using Microsoft.Maps.MapControl;
using SuperADMINISTRADOR.UI.Servicios;
using System.Net;
using System.Net.Browser;
using System.Windows.Automation;
using Divelements.SilverlightTools.Assistants;
using VelleLio.Silverlight.Base;
using C1P = C1.Silverlight;
using C1.Silverlight.Gauge;
using C1.Silverlight;
using System.Collections.Generic;
using Toolkit = System.Windows.Controls.DataVisualization.Toolkit;
using DVC = System.Windows.Controls.DataVisualization.Charting;
using XLI = Lite.ExcelLibrary.SpreadSheet;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls.EditorHTML;
using SuperADMINISTRADOR.UI.Core.SuperEntidades;
using System.Linq.Expressions;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class AsignacionPresupuestoVendedor : PaginaBase 
    {

        private const string NOMBRE_ARCHIVO = "Asignacion_Presupuesto_Sucursal_Vendedor.txt";
        
        public AsignacionPresupuestoVendedor()
        {
            // Handlers are attached here, but the persistence control is configured, and
            // page-level events are subscribed, only once Loaded fires, because they need
            // PaginaBase and the toolbar from the parent tree.
            InitializeComponent();
            Loaded += AsignacionPresupuestoVendedor_Loaded;
            _loaded = false;
            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "AsignaciónPresupuestoSucursal", "", null, false, null, null, "");
            };
            this.gridPresupuestos.InicioEdicion += new EventHandler(gridPresupuestos_InicioEdicion);
            this.gridPresupuestos.DespuesEliminarRegistro += new EventHandler(gridPresupuestos_DespuesEliminarRegistro);
            this.gridPresupuestos.IndiceColumnaPrimerEditor = 2;
            gridPresupuestos.FinEdicionCelda += new EventHandler(gridPresupuestos_FinEdicionCelda);
            // The grid creates new rows and row lists of these detail types, which is what
            // SumarTotalCapturado and the save path cast FuenteDatos back to.
            gridPresupuestos.TipoEntidadCaptura = typeof(AsignacionPresupuestoVendedorDetalle);
            gridPresupuestos.TipoEntidadCapturaLista = typeof(ListaAsignacionPresupuestoVendedorDetalle);
            // The total is recomputed after each finished row, so the label tracks additions and
            // edits without waiting for a save.
            gridPresupuestos.FinEdicionRenglon += (s, a) =>
            {
                this.SumarTotalCapturado();
            };

            cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
            cboMes.ElementoSeleccionado += cboMes_ElementoSeleccionado;
            txtAnio.LostFocus += txtAnio_LostFocus;
        }
               
        #region Eventos Principales
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            DateTime fechaActual = DateTime.Today;
            // An empty year box becomes 0, but inicializa ignores this value and the search reads
            // txtAnio itself.
            int anio = (txtAnio.Text == "") ? 0 : int.Parse(txtAnio.Text);
            inicializa(anio,cboMes.SelectedId,fechaActual,cboEmpresas.SelectedId);
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Once the form finishes loading, the company of the current connection is preselected
            // before the first search.
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;

            DateTime fechaActual = DateTime.Today;

            int anio = (txtAnio.Text == "") ? 0 : int.Parse(txtAnio.Text);

            // If no year was typed, the search defaults to the current year and January.
            if (anio == 0)
            {
                txtAnio.Text = fechaActual.Year.ToString();
                cboMes.SelectedId = 1;
            }
            inicializa(anio, cboMes.SelectedId, fechaActual,cboEmpresas.SelectedId);
        }
        private void AsignacionPresupuestoVendedor_Loaded(object sender, RoutedEventArgs e)
        {          
            // Loaded can fire again when the page is re-added to the tree; the flag keeps the
            // subscriptions below from being attached twice, which would make saves and New clicks
            // run twice.
            if (!_loaded)
            {
                InicializarAP();                
                PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;                
                Barra.btnNuevo_onClickNormal += Barra_btnNuevo_onClickNormal;
                PaginaBase.btnImprimir_onClick += (s, a) =>
                {
                    AnalisisVentas.PopupImpresionAsignacionPresupuestoVendedor ventanaImprimir = new AnalisisVentas.PopupImpresionAsignacionPresupuestoVendedor(null, null);
                    ventanaImprimir.Show();
                };
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda02-05-2Ventas-AsignacionPptoVendedores.htm";
                }
                _loaded = true;
            }
        }
        #endregion

        #region Inicialización de controles

        bool _loaded;

        /// <summary>
        /// Tells the persistence control which entity and list types to handle, that "Clave" is the
        /// key property, and which control gets focus, and routes saving through
        /// ctrlAP_AntesGrabarEntidad.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = this.busy_asignacionPresupuesto;
            ctrlAP.TipoEntidad = typeof(Core.AsignacionPresupuestoVendedor);
            ctrlAP.TipoEntidadLista = typeof(ListaAsignacionPresupuestoVendedor);
            ctrlAP.ControlFoco = "cboMes";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.AntesGrabarEntidad += ctrlAP_AntesGrabarEntidad;
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "AsignacionPresupuestoVendedor", "", null, false, null, null, "");
            };
            ctrlAP.ControlClave = "cboMes";
            busy_asignacionPresupuesto.IsBusy = false;
            ctrlAP.TotalRegistros();
        }

        private bool _estaGrabando;
        /// <summary>
        /// Only one save may be in flight: the flag is set before the request and cleared only in
        /// the response handler or after the empty-detail alert closes.
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            if (!_estaGrabando)
            {
                _estaGrabando = true;
                var _entity = (Core.AsignacionPresupuestoVendedor)LayoutRoot_Fuente.DataContext;
                // The grid's current rows replace the entity's detail list, so edits not yet bound
                // back are included in the JSON.
                _entity.AsignacionPresupuestoDetalles = gridPresupuestos.ObtenerListaDatos();

                // An assignment with zero detail rows is not sent; the alert's callback clears the
                // flag and starts editing so the user can add a row.
                if (_entity.AsignacionPresupuestoDetalles.Count != 0)
                {
                    new AjaxRequest()
                    {
                        Uri = "Ventas/GuardarActualizarAsignacionPresupuestoVendedor",
                        Params = new Dictionary<string, object>
                        {
                            { "obj", JsonManager.ConvertObjectToJSON(_entity) }
                        },
                        AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                        {
                            // The server reply replaces the local entity, so IDs assigned on save
                            // reach the controls and the grid.
                            _entity = (Core.AsignacionPresupuestoVendedor)JsonManager.ConvertJsonToObject(typeof(Core.AsignacionPresupuestoVendedor), a.Result);
                            ctrlAP.Entidad = _entity;
                            ctrlAP.IdAnterior = _entity.Id; //que ninguno de los metodos se quede en el anterior sino que used el que acaba de cambiar

                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            ctrlAP.OcultarNuevo();
                            // After a successful save the toolbar is re-enabled and switched out
                            // of modify mode, and the grid is rebound to the returned details.
                            PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                            _estaGrabando = false;
                            Barra.ModificarBarra(false);
                            gridPresupuestos.FuenteDatos = ((Core.AsignacionPresupuestoVendedor)LayoutRoot_Fuente.DataContext).AsignacionPresupuestoDetalles;
                            SumarTotalCapturado();
                        })
                    }.Request();
                }
                else
                {
                    CajaAlerta.Mostrar("No se puede guardar sin Detalle.", enumTipoAlerta.Errores, enumTipoSecuenciaBotones.Configurable1, (a, s) =>
                    {
                        _estaGrabando = false;
                        gridPresupuestos.IniciarEdicion(1);
                    });
                }
            }
        }

        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // DataContext, grid rows and total are refreshed from the entity the search produced
            // before checking whether it was empty.
            LayoutRoot_Fuente.DataContext = (Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad;
            gridPresupuestos.FuenteDatos = ((Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad).AsignacionPresupuestoDetalles;
            SumarTotalCapturado();
            if (((Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad).Anio == 0) //Sino trajo una entidad entonces le pone el mes actual al buscar
            {
                txtAnio.Text = DateTime.Now.Year.ToString();
                cboMes.SelectedId = DateTime.Now.Month;
                cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            }
        }
        #endregion

        private void gridPresupuestos_FinEdicionCelda(object sender, EventArgs e)
        {
            // Column 0 holds the salesperson combo and column 1 the branch combo; their selections
            // are copied into the edited row as new DTOs with only Id and Nombre.
            AsignacionPresupuestoVendedorDetalle _presupuesto = (AsignacionPresupuestoVendedorDetalle)gridPresupuestos.ItemSeleccionado;
            UsuarioDTO _vendedor = new UsuarioDTO()
            {
                Id = ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).SelectedId,
                Nombre = ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).SelectedItem.Nombre
            };
            _presupuesto.Vendedor = _vendedor;

            // A branch is written only when one is chosen (Id above 0), so a row keeps its
            // previous branch if the combo is empty.
            if (((ComboText)gridPresupuestos.ObtenerControlColumna(1)).SelectedId > 0)
            {
                AsignacionPresupuestoVendedorDetalle _presupuestoSucursal = (AsignacionPresupuestoVendedorDetalle)gridPresupuestos.ItemSeleccionado;
                SucursalDTO _sucursal = new SucursalDTO()
                {
                    Id = ((ComboText)gridPresupuestos.ObtenerControlColumna(1)).SelectedId,
                    Nombre = ((ComboText)gridPresupuestos.ObtenerControlColumna(1)).SelectedItem.Nombre
                };
                _presupuestoSucursal.Sucursal = _sucursal;

            }
            SumarTotalCapturado();
        }
        void gridPresupuestos_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            // Deleting a row switches the toolbar into modify mode so the change can be saved, and
            // updates the total.
            Barra.ModificarBarra(true);
            SumarTotalCapturado();
        }

        void gridPresupuestos_InicioEdicion(object sender, EventArgs e)
        {

            // The current branch is read before Recargar so it can be restored after the list is
            // refilled with only the selected company's branches, for example with the filter
            // "entidad.Empresa.Id = 3" for company 3.
            int idSeleccionado = ((ComboText)gridPresupuestos.ObtenerControlColumna(1)).SelectedId;
            ((ComboText)gridPresupuestos.ObtenerControlColumna(1)).Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, (ss, aa) =>
            {
                if (idSeleccionado > 0)
                {
                    ((ComboText)gridPresupuestos.ObtenerControlColumna(1)).SelectedId = idSeleccionado;
                }
                ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).Foco();
            });

        }
       

        private void Barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            var anio = txtAnio.Text;
            // The toolbar passes a bool as sender: true clears the grid, false keeps the current
            // rows as the base for the new month.
            bool limpiandoDatos = (bool)sender;
            new AjaxRequest()
            {
                Uri = "Ventas/ObtenerUltimoMesAsignacionPresupuestoVendedor",
                Params = new Dictionary<string, object>
                        {
                            { "anio", txtAnio.Text }
                        },
                AjaxResponse = (ss, aa) =>
                {
                    // The server answers with the next month to capture; 13 means all twelve
                    // months exist, so month 12 is selected and loaded instead of creating a new
                    // record.
                    if (int.Parse(aa.Result) == 13)
                    {
                        txtAnio.Text = anio;
                        cboMes.SelectedId = int.Parse(aa.Result) - 1;
                        CajaAlerta.Mostrar("Ya se capturaron los Presupuestos de este año se cargara la ultima (Diciembre).", enumTipoAlerta.Errores, enumTipoSecuenciaBotones.Configurable1, (a, s) =>
                        {
                            BuscarEntidadPorAnioMes();
                        });
                    }
                    else
                    {
                        // A fresh entity is bound for every other answer, for example 5 selects
                        // May, and Nuevo mode is shown.
                        ctrlAP.Entidad = new Core.AsignacionPresupuestoVendedor();
                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        ctrlAP.MostrarNuevo();
                        txtAnio.Text = anio;
                        cboMes.SelectedId = int.Parse(aa.Result);
                        if (limpiandoDatos)
                            gridPresupuestos.FuenteDatos = new ListaAsignacionPresupuestoVendedorDetalle();
                        else
                        {
                            // Kept rows get Id 0, the same value this page uses to mark an unsaved
                            // record, so they are not tied to the rows they were copied from.
                            ListaAsignacionPresupuestoVendedorDetalle _detalle = (ListaAsignacionPresupuestoVendedorDetalle)gridPresupuestos.FuenteDatos;
                            foreach (AsignacionPresupuestoVendedorDetalle detalle in _detalle)
                            {
                                detalle.Id = 0;
                            }
                        }

                        SumarTotalCapturado();
                        cboMes.Foco();
                        // The toolbar goes into modify mode so the new month can be saved right
                        // away.
                        Barra.ModificarBarra(true);
                        
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Delegates to the search, which reads year, month and company straight from the controls.
        /// </summary>
        private void inicializa(int anio, int mes, DateTime Fecha, int idEmpresa)
        {
             BuscarEntidadPorAnioMes();
        }

        private void BuscarEntidadPorAnioMes(EventHandler _callback = null)
        {
            // The year must be exactly four characters; an entry such as 24 shows an alert and
            // returns focus to the year box without calling the server.
            if (txtAnio.Text.Length == 4)
            {
                // The company is captured before the request so the value used to fill an empty
                // result matches the one sent.
                int idEmpresasele = cboEmpresas.SelectedId;

                new AjaxRequest()
                {
                    Uri = "Ventas/BuscarPresupuestoVendedorAsignado",
                    Params = new Dictionary<string, object>
                        {
                            { "anio", int.Parse(txtAnio.Text) },
                            { "mes", cboMes.SelectedId },
                            {"idEmpresa",idEmpresasele}
                        },
                    AjaxResponse = (s, a) =>
                    {
                        Core.AsignacionPresupuestoVendedor _entity1 = (Core.AsignacionPresupuestoVendedor)JsonManager.ConvertJsonToObject(typeof(Core.AsignacionPresupuestoVendedor), a.Result);

                        // The result becomes the control's entity even when the server found
                        // nothing, so later saves use this object.
                        ctrlAP.Entidad = _entity1;

                        if ((_entity1.Id != 0 && _entity1.Id == 0) || _entity1.Id != 0)
                        {
                            // A stored record's Id is kept in IdAnterior so the persistence
                            // control refers to the record just loaded.
                            if (((Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad).Id != 0)
                            {
                                ctrlAP.IdAnterior = ((Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad).Id;
                            }
                            else
                            {
                                ((Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad).Anio = int.Parse(txtAnio.Text);
                                if (((Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad).Clave == null)
                                    ((Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad).Clave = new Mes() { Id = cboMes.SelectedId };
                                ((Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad).Empresa = new EmpresaDTO { Id = cboEmpresas.SelectedId };
                            }
                        }
                        else
                        {
                            ((Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad).Anio = int.Parse(txtAnio.Text);
                            // When nothing is stored, the empty entity is filled with the searched
                            // year, month (only if it has no Clave) and company, so saving it
                            // creates that period's record.
                            if (((Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad).Clave == null)
                                ((Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad).Clave = new Mes() { Id = cboMes.SelectedId };
                            ((Core.AsignacionPresupuestoVendedor)ctrlAP.Entidad).Empresa = new EmpresaDTO { Id = idEmpresasele };
                        }

                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        // A missing detail list is replaced by an empty one so the grid and the
                        // total have a list to work with and new rows have somewhere to go.
                        if (_entity1.AsignacionPresupuestoDetalles == null)
                            _entity1.AsignacionPresupuestoDetalles = new ListaAsignacionPresupuestoVendedorDetalle();
                        gridPresupuestos.FuenteDatos = _entity1.AsignacionPresupuestoDetalles;

                        SumarTotalCapturado();

                        // A stored record opens in view mode with Nuevo hidden; an unsaved one
                        // shows Nuevo and opens in modify mode.
                        if (_entity1.Id != 0)
                        {
                            ctrlAP.OcultarNuevo();
                            Barra.ModificarBarra(false);
                        }
                        else
                        {
                            ctrlAP.MostrarNuevo();
                            Barra.ModificarBarra(true);
                        }
                        // The optional callback runs only after the response is bound, so callers
                        // see the loaded entity.
                        if (_callback != null)
                            _callback(this, new EventArgs());
                    }
                }.Request();
            }
            else
            {
                CajaAlerta.Mostrar("¡Debe capturar el campo año.! ", enumTipoAlerta.Errores, enumTipoSecuenciaBotones.Configurable1, (a, s) =>
                {
                    txtAnio.Foco();
                });
            }
        }
        void txtAnio_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Changing the month reloads the record for the new year and month.
        /// </summary>
        void cboMes_ElementoSeleccionado(object sender, EventArgs e)
        {
            BuscarEntidadPorAnioMes();
        }
        /// <summary>
        /// Adds Presupuesto over every row and formats the sum with two decimals and group
        /// separators, for example 1500 and 250.5 give 1,750.50 under a culture using comma groups;
        /// with no data source the label keeps its last value.
        /// </summary>
        void SumarTotalCapturado()
        {
            if (gridPresupuestos.FuenteDatos != null)
            {
                ListaAsignacionPresupuestoVendedorDetalle _Presupuestos = (ListaAsignacionPresupuestoVendedorDetalle)gridPresupuestos.FuenteDatos;
                decimal total = 0;
                foreach (AsignacionPresupuestoVendedorDetalle presupuesto in _Presupuestos)
                {
                    total += presupuesto.Presupuesto;
                }
                txtTotalCapturado.Text = total.ToString("#,##0.00");
            }
        }
        #region VariablesGlobales
        /// <summary>
        /// Resolved on every access by walking up the parent tree from this page, so it is only
        /// available once the page is attached.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
        }
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
        /// <summary>
        /// Looks up the hosting page from txtAnio and asks it for its toolbar on every access.
        /// </summary>
        private BarraBotones Barra
        {
            get
            {
                PaginaBase pagina = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtAnio);
                BarraBotones barra = pagina.ObtenerBarraBotones();
                return barra;
            }
        }

        #endregion

    }
}
