/*
 * Edits the budget assigned to each branch for one year and month. ctrlAP holds the current
 * AsignacionPresupuestoSucursal. LayoutRoot_Fuente binds its header, and gridPresupuestos edits
 * its detail rows. Leaving the year box or picking a month asks the server for the record of that
 * year and month. The reply either loads an existing record or starts a new one, and it switches
 * the toolbar between edit and new mode. Saving is done in ctrlAP's AntesGrabarEntidad event,
 * which posts the entity with its grid rows as JSON and loads the record the server returns.
 * txtTotalCapturado is recomputed after every change to the rows.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Services.MainApp;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.MaestrosSPV.SPV_ForoEconomico;
using SuperADMINISTRADOR.UI.Ventas.HeramientasVentas;
using SuperADMINISTRADOR.UI.Services;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class AsignacionPresupuestoSucursal : PaginaBase
    {
        private const string NOMBRE_ARCHIVO = "Asignacion_Presupuesto_Sucursal_Temporal.txt";
        /// <summary>
        /// Stays true from the start of a save until the server replies or the empty-detail alert
        /// is dismissed, so a second save request in that window is ignored.
        /// </summary>
        private bool _estaGrabando = false;
        public AsignacionPresupuestoSucursal()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(AsignacionPresupuestoSucursal_Loaded);
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);

            ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "AsignaciónPresupuestoSucursal");
            };

            gridPresupuestos.InicioEdicion += new EventHandler(gridPresupuestos_InicioEdicion);
            gridPresupuestos.DespuesEliminarRegistro += new EventHandler(gridPresupuestos_DespuesEliminarRegistro);
            gridPresupuestos.IndiceColumnaPrimerEditor = 2;
            gridPresupuestos.FinEdicionCelda += new EventHandler(gridPresupuestos_FinEdicionCelda);
            gridPresupuestos.TipoEntidadCaptura = typeof(AsignacionPresupuestoSucursalDetalle);
            gridPresupuestos.TipoEntidadCapturaLista = typeof(ListaAsignacionPresupuestoSucursalDetalle);
            // Recomputes the total whenever a grid row finishes editing, alongside the cell-level
            // and delete handlers.
            gridPresupuestos.FinEdicionRenglon += delegate(object s, EventArgs a) { SumarTotalCapturado(); };

            cboMes.ElementoSeleccionado += new EventHandler(cboMes_ElementoSeleccionado);
            txtAnio.LostFocus += new RoutedEventHandler(txtAnio_LostFocus);
        }
       
        #region Propiedades

        /// <summary>
        /// Looks up the nearest PaginaBase ancestor each time it is read; it can be null if none is
        /// found.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                PaginaBase result = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
                return result;
            }
        }

        /// <summary>
        /// The lookup starts from txtAnio rather than this, and padre is used without a null check.
        /// </summary>
        private VelleLio.Silverlight.Controls.BarraBotones Barra
        {
            get
            {
                PaginaBase padre = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.txtAnio);
                BarraBotones barra = padre.ObtenerBarraBotones();
                return barra;
            }
        }
        #endregion

        #region Eventos de Controles
        private void AsignacionPresupuestoSucursal_Loaded(object sender, RoutedEventArgs e)
        {
            // ctrlAP must be configured before the first entity lookup, so InicializarAP runs
            // before inicializa.
            InicializarAP();

            DateTime fecha = DateTime.Today;
            // An empty year box becomes 0, and any other non-numeric text makes int.Parse throw.
            int anio = this.txtAnio.Text == "" ? 0 : int.Parse(this.txtAnio.Text);
            inicializa(anio, cboMes.SelectedId, fecha);

            // These handlers are attached on every Loaded event.
            Barra.btnNuevo_onClickNormal += new EventHandler(Barra_btnNuevo_onClickNormal);
            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

            if (PaginaBase != null)
            {
                PaginaBase.AyudaPagina = "Ayuda02-05Ventas-AsignacionPptoSucursal.htm";
            }
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The print popup gets null for both constructor arguments.
            PopupImpresionAsignacionPresupuestoSucursal _popup = new PopupImpresionAsignacionPresupuestoSucursal(null, null);
            _popup.Show();
        }

        void Barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            string anio = this.txtAnio.Text;
            // The toolbar passes a bool as sender; true means the grid is cleared, false means the
            // current rows are kept as the start of the new record.
            bool limpiandoDatos = (bool)sender;
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerUltimoMesAsignacionPresupuestoSucursal",
               Params = new Dictionary<string, object>
                {
                    { "anio", this.txtAnio.Text }
                },
                AjaxResponse = delegate(object ss, System.Net.UploadStringCompletedEventArgs aa)
                {
                    // The server returns a month number. For 13 the page selects month 12 (13 − 1)
                    // and, after the alert, loads that existing record instead of starting a new
                    // one.
                    if (int.Parse(aa.Result) == 13)
                    {
                        this.txtAnio.Text = anio;
                        this.cboMes.SelectedId = int.Parse(aa.Result) - 1;
                        CajaAlerta.Mostrar("Ya se capturaron los Presupuestos de este año se cargara la ultima (Diciembre).",
                            enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno,
                            new EventHandler(delegate(object a, EventArgs s)
                            {
                                BuscarEntidadPorAnioMes();
                            }), "");
                    }
                    else
                    {
                        // A blank entity becomes both ctrlAP's entity and the form's DataContext,
                        // so the header fields bind to it. The returned month is then selected.
                        ctrlAP.Entidad = new SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal();
                        this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        ctrlAP.MostrarNuevo();
                        this.txtAnio.Text = anio;
                        this.cboMes.SelectedId = int.Parse(aa.Result);
                        if (limpiandoDatos)
                        {
                            this.gridPresupuestos.FuenteDatos = new ListaAsignacionPresupuestoSucursalDetalle();
                        }
                        else
                        {
                            // Keeping rows: each detail's Id is set to 0 so that they no longer
                            // refer to the stored rows they came from.
                            ListaAsignacionPresupuestoSucursalDetalle _detalles = (ListaAsignacionPresupuestoSucursalDetalle)this.gridPresupuestos.FuenteDatos;
                            foreach (AsignacionPresupuestoSucursalDetalle det in _detalles)
                            {
                                det.Id = 0;
                            }
                        }
                        SumarTotalCapturado();
                        cboMes.Foco(0);
                        // Putting the toolbar into edit mode (true) is the same call made after a
                        // delete or when a search finds no record.
                        Barra.ModificarBarra(true);
                    }
                }

            }.Request();




        }

        /// <summary>
        /// The key uses the current date, not the anio and mes arguments. For month 7 the key is
        /// "Anio=&lt;current year&gt;|Clave.Id=7", and it is passed to ctrlAP with
        /// UsarIndicesPagina and index 0. The callback does nothing; results arrive through
        /// ResultadoBusqueda.
        /// </summary>
        private void inicializa(int anio, int mes, DateTime Fecha)
        {
            String clave = "Anio=" + DateTime.Now.Year + "|Clave.Id=" + DateTime.Now.Month;
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.UsarIndicesPagina, 0, clave, this.busy_asignacionPresupuesto,
            new EventHandler(delegate(object s, EventArgs a)
                    {
                    }));
        }

        private void InicializarAP()
        {

            // The busy indicator is assigned before any request so ctrlAP can show progress while
            // loading. It is cleared here so the page does not start out busy.
            ctrlAP.Busy = busy_asignacionPresupuesto;

            ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal);
            ctrlAP.TipoEntidadLista = typeof(ListaAsignacionPresupuestoSucursal);
            ctrlAP.ControlFoco = "cboMes";
            // The key property and the key control both point at the month (Clave / cboMes).
            // Searches and focus go to the month selector.
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.ControlClave = "cboMes";
            busy_asignacionPresupuesto.IsBusy = false;
            ctrlAP.TotalRegistros();
        }

        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // The guard stops a second save while one is in progress.
            if (!this._estaGrabando)
            {
                this._estaGrabando = true;
                SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal _entity = (SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)this.LayoutRoot_Fuente.DataContext;
                // The detail list is read back from the grid at save time, so rows edited since
                // the last load are included.
                _entity.AsignacionPresupuestoDetalles = this.gridPresupuestos.ObtenerListaDatos();

                // A save with zero rows is refused. The alert callback clears the flag and opens
                // row 1 for editing.
                if (_entity.AsignacionPresupuestoDetalles.Count != 0)
                {
                    new AjaxRequest
                    {
                        Uri = "Ventas/GuardarActualizarAsignacionPresupuestoSucursal",
                        Params = new Dictionary<string, object> {
                            { "obj", JsonManager.ConvertObjectToJSON(_entity) }},
                        AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                        {
                            // The server's reply replaces the local entity. IdAnterior, the
                            // DataContext and the grid all switch to the saved record, so its Id
                            // and its rows are the ones shown from now on.
                            _entity = (SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)JsonManager.
                                ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal),
                                a.Result);
                            ctrlAP.Entidad = _entity;
                            ctrlAP.IdAnterior = _entity.Id;
                            this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            ctrlAP.OcultarNuevo();
                            this.PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                            _estaGrabando = false;
                            // false puts the toolbar back into its non-edit state after a
                            // successful save.
                            Barra.ModificarBarra(false);
                            gridPresupuestos.FuenteDatos = ((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)this.LayoutRoot_Fuente.DataContext).AsignacionPresupuestoDetalles;
                            SumarTotalCapturado();

                        }

                    }.Request();
                }
                else
                {
                    CajaAlerta.Mostrar("No se puede guardar sin Detalle.",
                        enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno,
                        new EventHandler(delegate(object a, EventArgs s)
                        {
                            _estaGrabando = false;
                            this.gridPresupuestos.IniciarEdicion(1);
                        }), "");
                }
            }
        }

        /// <summary>
        /// Called when ctrlAP finishes a search: the header and grid are bound to the found entity
        /// and the total is refreshed.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            this.LayoutRoot_Fuente.DataContext = (SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)ctrlAP.Entidad;
            this.gridPresupuestos.FuenteDatos = ((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)ctrlAP.Entidad).AsignacionPresupuestoDetalles;
            SumarTotalCapturado();
            // A result with year 0 gets the current year and month in the year box and month
            // selector.
            if (((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)ctrlAP.Entidad).Anio == 0)
            {
                this.txtAnio.Text = DateTime.Now.Year.ToString();
                this.cboMes.SelectedId = DateTime.Now.Month;
            }
        }

        /// <summary>
        /// When editing starts, focus goes to the combo in column 0.
        /// </summary>
        private void gridPresupuestos_InicioEdicion(object sender, EventArgs e)
        {
            ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).Foco(0);
        }

        private void gridPresupuestos_FinEdicionCelda(object sender, EventArgs e)
        {
            AsignacionPresupuestoSucursalDetalle _detalle = (AsignacionPresupuestoSucursalDetalle)this.gridPresupuestos.ItemSeleccionado;
            // The branch combo's selected id and name are copied into the selected detail, so the
            // saved row carries the chosen branch.
            _detalle.Sucursal = new SucursalDTO { Id = ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).SelectedId, Nombre = ((ComboText)gridPresupuestos.ObtenerControlColumna(0)).SelectedItem.Nombre };
            SumarTotalCapturado();
        }

        /// <summary>
        /// Choosing a month reloads the record for the year in txtAnio and the new month.
        /// </summary>
        private void cboMes_ElementoSeleccionado(object sender, EventArgs e)
        {
            BuscarEntidadPorAnioMes();
        }

        private void gridPresupuestos_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            Barra.ModificarBarra(true);
            SumarTotalCapturado();
        }

        /// <summary>
        /// After the search reply arrives, focus moves to the month selector.
        /// </summary>
        private void txtAnio_LostFocus(object sender, RoutedEventArgs e)
        {
            this.BuscarEntidadPorAnioMes(new EventHandler(delegate(object s, EventArgs a)
            {
                cboMes.Foco(100);
            }
            ));
        }
        #endregion

        #region funciones

        /// <summary>
        /// The optional callback runs after the reply is handled, whether or not the form was
        /// updated. It does not run when the year check fails.
        /// </summary>
        private void BuscarEntidadPorAnioMes(EventHandler _callback = null)
        {
            // Only a four-character year is sent; shorter or longer text shows an alert and
            // returns focus to the year box. Four non-digit characters make int.Parse throw.
            if (this.txtAnio.Text.Length == 4)
            {
                new AjaxRequest
                {
                    Uri = "Ventas/BuscarPresupuestoSucursalAsignado",
                    Params = new Dictionary<string, object> {
                            { "anio", int.Parse(this.txtAnio.Text) },{"mes",this.cboMes.SelectedId}},
                    AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                    {
                        SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal AsignacionResult =
                            (SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal), a.Result);
                        // && binds before ||, so the form updates unless both the current entity
                        // and the reply have Id 0. Example: current 5, reply 0 gives true, which
                        // clears to a new record. Current 0, reply 0 gives false, which leaves the
                        // form unchanged. Any reply with a nonzero Id gives true.
                        if (((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)ctrlAP.Entidad).Id != 0 && AsignacionResult.Id == 0 || AsignacionResult.Id != 0)
                        {
                            ctrlAP.Entidad = AsignacionResult;
                            // A found record sets IdAnterior. A blank reply gets the typed year
                            // and selected month instead, creating a Mes if Clave is null.
                            if (((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)ctrlAP.Entidad).Id != 0)
                                ctrlAP.IdAnterior = ((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)ctrlAP.Entidad).Id;
                            else
                            {
                                ((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)ctrlAP.Entidad).Anio = int.Parse(this.txtAnio.Text);
                                if (((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)ctrlAP.Entidad).Clave == null)
                                {
                                    ((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)ctrlAP.Entidad).Clave = new Mes();
                                }
                                ((SuperADMINISTRADOR.UI.Core.AsignacionPresupuestoSucursal)ctrlAP.Entidad).Clave.Id = this.cboMes.SelectedId;
                            }
                            this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            // A missing detail list is replaced with an empty one, so the grid and
                            // SumarTotalCapturado get a list to work on.
                            if (AsignacionResult.AsignacionPresupuestoDetalles == null)
                            { AsignacionResult.AsignacionPresupuestoDetalles = new ListaAsignacionPresupuestoSucursalDetalle(); }
                            gridPresupuestos.FuenteDatos = AsignacionResult.AsignacionPresupuestoDetalles;
                            SumarTotalCapturado();
                            // A found record hides the new option and leaves edit mode. A blank
                            // one shows it and enters edit mode.
                            if (AsignacionResult.Id != 0)
                            {
                                ctrlAP.OcultarNuevo();
                                Barra.ModificarBarra(false);
                            }
                            else
                            {
                                ctrlAP.MostrarNuevo();
                                Barra.ModificarBarra(true);
                            }
                            
                        }
                        if (_callback != null)
                            _callback(this, new EventArgs());
                    }

                }.Request();
            }
            else
            {
                CajaAlerta.Mostrar("¡Debe capturar el campo año.! ",
                    enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno,
                    new EventHandler(delegate(object a, EventArgs s)
                    {
                        this.txtAnio.Foco(0);
                    }), "");
            }
        }
        private void SumarTotalCapturado()
        {
            // With no data source the text box keeps its previous value.
            if (this.gridPresupuestos.FuenteDatos != null)
            {
                ListaAsignacionPresupuestoSucursalDetalle ListaDatos = (ListaAsignacionPresupuestoSucursalDetalle)this.gridPresupuestos.FuenteDatos;
                decimal total = new decimal(0);
                foreach (AsignacionPresupuestoSucursalDetalle item in ListaDatos)
                {
                    total += item.Presupuesto;
                }
                // Formats with thousands separators and two decimals. For rows 1000.5 and 234 the
                // total is 1234.5, shown as 1,234.50 in an invariant-style culture.
                this.txtTotalCapturado.Text = total.ToString("#,##0.00");
            }
        }
        #endregion


    }
}
