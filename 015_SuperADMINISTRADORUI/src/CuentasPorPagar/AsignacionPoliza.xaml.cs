/*
 * Captures the polizas assigned to one year and month: txtAnio and cboMes form the key, and
 * gridDetalle holds the detail rows. ctrlAP is the persistence control holding the current
 * AsignacionPoliza entity. Every path that loads or saves ends by rebinding that entity to
 * LayoutRoot_Fuente and usually the grid. Picking a month loads the record for that year and month
 * from the server. The New button asks the server which month to capture next. Saving is
 * intercepted before ctrlAP stores anything and runs two chained server requests, guarded by
 * _estaGrabando until the second response returns. On load, InicializarAP configures ctrlAP's
 * entity types and key controls before inicializa asks it for an entity.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.EditorHTML;
using VelleLio.Silverlight.Controls.MonthPicker;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using SuperADMINISTRADOR.UI.Servicios;
using System.Collections.Generic;
namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class AsignacionPoliza : PaginaBase
    {
        #region " Campos "
        private const string NOMBRE_ARCHIVO = "Asignacion_Poliza_Temporal.txt";

        /// <summary>
        /// True from the start of a save until the second server response arrives. While set,
        /// further AntesGrabarEntidad events are ignored, so one save cannot start a second request
        /// chain.
        /// </summary>
        private bool _estaGrabando;
        #endregion


        #region " Constructores "
        public AsignacionPoliza()
        {

            {
                InitializeComponent();

                ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;
                // The search result sender is cast to AdministradorPersistencia and shown in the
                // generic search window titled "Asignación de Póliza".
                ctrlAP.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
                {

                    ServiciosBusquedaGenerica.MostrarBusquedaGenerica(
                               (AdministradorPersistencia)s, "Asignación de Póliza"
                             );
                };

                gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
                gridDetalle.DespuesEliminarRegistro += gridDetalle_DespuesEliminarRegistro;

                // The grid's first editable column is index 2, while gridDetalle_InicioEdicion
                // focuses the control of column 0.
                gridDetalle.IndiceColumnaPrimerEditor = 2;

                cboMes.ElementoSeleccionado += cboMes_ElementoSeleccionado; 
                Loaded += AsignacionPoliza_Loaded;
            }
        }

        private void cboMes_ElementoSeleccionado(object sender, EventArgs e)
        {

            // A month alone is not a key, so with a blank year the user gets an alert whose
            // callback returns focus to txtAnio instead of querying.
            if (txtAnio.Text != "")
            {
                BuscarEntidadPorAnioMes();
            }
            else
            {
                CajaAlerta.Mostrar("¡Debe capturar el campo año.! ",
                        enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
                        (s, a) =>
                        {
                            txtAnio.Foco();
                        });
            }
        }

        private void BuscarEntidadPorAnioMes()
        {
            new AjaxRequest
            {
                // Sends the year parsed from txtAnio and the month Id from cboMes; the response
                // handler below rebinds the whole form.
                Uri = "CuentasPorPagar/BuscarPolizaAsignada",
                Params = new Dictionary<string, object>
                {
                    {"anio", Int32.Parse(txtAnio.Text)},
                    {"mes", cboMes.SelectedId},
                },

                AjaxResponse = (s, a) =>
                    { 
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        // Before deserializing, backslashes in the message are doubled and the
                        // slashes around dates are escaped, so "/Date(123)/" becomes
                        // "\/Date(123)\/", the escaped date form the JSON reader is given.
                        Core.AsignacionPoliza envelopedPerson = (Core.AsignacionPoliza)JsonManager.ConvertJsonToObject(
                            typeof(Core.AsignacionPoliza),
                            result.message
                            .Replace("\\", "\\\\")
                            .Replace("/Date", "\\/Date")
                            .Replace(")/", ")\\/"));
                         


                        ctrlAP.Entidad = envelopedPerson;
                       
                        // A non-zero Id means the server found a record, and IdAnterior keeps that
                        // Id. Id 0 means none exists, so the empty entity takes the typed year and
                        // selected month, creating its Clave Mes first if the server left it null.
                        if (((SuperADMINISTRADOR.UI.Core.AsignacionPoliza)ctrlAP.Entidad).Id != 0)
                        {
                            ctrlAP.IdAnterior = ((SuperADMINISTRADOR.UI.Core.AsignacionPoliza)ctrlAP.Entidad).Id;
                        }
                        else
                        {
                            ((SuperADMINISTRADOR.UI.Core.AsignacionPoliza)ctrlAP.Entidad).Anio = Int32.Parse(txtAnio.Text);
                            if(((SuperADMINISTRADOR.UI.Core.AsignacionPoliza)ctrlAP.Entidad).Clave == null) 
                            {
                                ((SuperADMINISTRADOR.UI.Core.AsignacionPoliza)ctrlAP.Entidad).Clave = new Mes(); 
                            }
                            ((SuperADMINISTRADOR.UI.Core.AsignacionPoliza)ctrlAP.Entidad).Clave.Id = cboMes.SelectedId;
                        }

                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

                        // A null detail list is replaced with an empty one so the grid always gets
                        // a list to edit.
                        if (envelopedPerson.AsignacionPolizaDetalles == null)
                        {
                            envelopedPerson.AsignacionPolizaDetalles = new ListaAsignacionPolizaDetalle();
                        }
                        gridDetalle.FuenteDatos = envelopedPerson.AsignacionPolizaDetalles;

                        // For an existing record the New option is hidden; for an unsaved one it
                        // is shown.
                        if (envelopedPerson.Id != 0)
                        {
                            ctrlAP.OcultarNuevo();
                        }
                        else
                            ctrlAP.MostrarNuevo();
                    }

            }.Request();
        }
        #endregion

        #region " Propiedades "

        /// <summary>
        /// Looked up again on every access by searching the visual parents of this page for a
        /// PaginaBase.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)
                        AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        private BarraBotones Barra
        {
            get
            {
                BarraBotones barra;
                // The parent search starts from txtAnio, and the button bar is fetched from that
                // page each time Barra is read.
                PaginaBase PaginaBase = (PaginaBase)
                        AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this.txtAnio);
                barra = PaginaBase.ObtenerBarraBotones();
                return barra;
            }
        }
        #endregion



        #region " Eventos "
        void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            // Deleting a detail row marks the button bar as modified, the same call a finished
            // save makes with false.
            Barra.ModificarBarra(true); 
        }

        private void AsignacionPoliza_Loaded(object sender, RoutedEventArgs e)
        {
            InicializarAP();

            DateTime Fecha = System.DateTime.Today;
            // A blank year becomes 0 here; inicializa then builds its query from the current date
            // rather than from these arguments.
            int anio = txtAnio.Text == "" ? 0 : Int32.Parse(txtAnio.Text);
             
            inicializa(anio, cboMes.SelectedId, Fecha);
               
            // Copy is hidden, and the New and Print buttons are wired to this page's handlers once
            // per Loaded event.
            Barra.MostrarBoton(enumTipoBoton.Copiar, false);
            Barra.btnNuevo_onClickNormal += Barra_btnNuevo_onClickNormal;

            PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;

            if (PaginaBase != null)
            {
                PaginaBase.AyudaPagina = "Ayuda06-01CuentasPorPagar-Asignacion-Poliza.htm";
            } 
        }

        private void Barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            // The year text is captured before the request and written back into txtAnio in both
            // branches of the response, after the entity may have been replaced.
            string aniox = txtAnio.Text; 
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerUltimoMesPoliza",
                Params = new Dictionary<string, object>
                {
                    {"anio", txtAnio.Text},  
                },

                AjaxResponse = (ss, aa) =>
                {
                    // The server's answer is a month number. 13 is treated as "all months of the
                    // year are captured": the combo moves to 12 and, once the alert is accepted,
                    // that month is loaded. Any other value, for example 5, starts a blank entity
                    // and empty grid with month 5 selected.
                    if (Int32.Parse(aa.Result) == 13)
                    {
                        txtAnio.Text = aniox;
                        cboMes.SelectedId = Int32.Parse(aa.Result) - 1;
                        
                        CajaAlerta.Mostrar("Ya se capturaron las pólizas de este año se cargara la ultima (Diciembre).",
                                        enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
                                        (s, a) =>
                                        {
                                            BuscarEntidadPorAnioMes();
                                        });
                    }
                    else
                    {
                        ctrlAP.Entidad = new Core.AsignacionPoliza();

                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

                        gridDetalle.FuenteDatos = new ListaAsignacionPolizaDetalle();
                        ctrlAP.MostrarNuevo();

                        txtAnio.Text = aniox;
                        cboMes.SelectedId = Int32.Parse(aa.Result);

                        cboMes.Foco();
                    } 
                } 
            }.Request();
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Each click opens a new print popup with no parameters.
            PopupImpresionAsignacionPoliza asignacioImpresion = new PopupImpresionAsignacionPoliza();
            asignacioImpresion.Show();
        }

         

        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {  
            LayoutRoot_Fuente.DataContext = (Core.AsignacionPoliza)ctrlAP.Entidad;
            gridDetalle.FuenteDatos = ((Core.AsignacionPoliza)ctrlAP.Entidad).AsignacionPolizaDetalles;
            // An entity with Anio 0 came back without a year, so the key controls default to the
            // current year and month.
            if (((Core.AsignacionPoliza)ctrlAP.Entidad).Anio == 0)
            {
                txtAnio.Text = System.DateTime.Now.Year + "";
                cboMes.SelectedId = System.DateTime.Now.Month;
            }
        }
        #endregion

        #region " Metodos "
        void InicializarAP()
        {
            // The busy indicator is attached to ctrlAP and then switched off here, so it starts
            // hidden.
            ctrlAP.Busy = busy_asignacionPoliza;

            ctrlAP.TipoEntidad = typeof(Core.AsignacionPoliza);
            ctrlAP.TipoEntidadLista = typeof(ListaAsignacionPoliza);

            ctrlAP.ControlFoco = cboMes.Name;
            // The entity is keyed on its "Clave" property, and cboMes serves as both the key
            // control and the focus control.
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.AntesGrabarEntidad += ctrlAP_AntesGrabarEntidad;

            gridDetalle.TipoEntidadCaptura = typeof(AsignacionPolizaDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaAsignacionPolizaDetalle);


            ctrlAP.ControlClave = cboMes.Name;

            busy_asignacionPoliza.IsBusy = false;

            // Asks ctrlAP for its record count once initialization is complete.
            ctrlAP.TotalRegistros();
        }

        void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            ((CajaTexto)((ctrlGrid)gridDetalle).ObtenerControlColumna(0)).Foco();
        }


        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        { 
            // When a save is already running, the event returns without doing anything. Otherwise
            // the flag is set before any request is made.
            if (!_estaGrabando)
            {
                _estaGrabando = true;

                    ListaAsignacionPolizaDetalle detalle = new ListaAsignacionPolizaDetalle();
                    detalle = gridDetalle.ObtenerListaDatos();

                    // With no detail rows nothing is sent. The user is alerted, and the callback
                    // starts editing row 1 of the grid.
                    if (detalle.Count != 0)
                    {
                        // First request: the detail list is sent as JSON, and the raw text the
                        // server returns becomes the "arreglo" parameter of the second request.
                        new AjaxRequest
                        {
                            Uri = "CuentasPorPagar/ObtenerDetalleAsigPoliza",
                            Params = new Dictionary<string, object>
 
                                        {
                                            {"movAsigPolDetalles", JsonManager.ConvertObjectToJSON(detalle)} 
                                        },

                            AjaxResponse = (ss, aa) =>
                            {
                                string pDetallePoliza = aa.Result;  

                                 new AjaxRequest
                                            {
                                                // Second request: saves or updates the record by
                                                // entity Id, year and month, using the processed
                                                // detail from the first response.
                                                Uri = "CuentasPorPagar/GuardarActualizarAsignaPoliza",
                                                Params = new Dictionary<string, object>
 
                                                {
                                                    {"id", ((SuperADMINISTRADOR.UI.Core.AsignacionPoliza)(ctrlAP.Entidad)).Id},
                                                    {"anio", Int32.Parse(txtAnio.Text)},
                                                    {"mes", cboMes.SelectedId},
                                                    {"arreglo", pDetallePoliza}
                                                },

                                                AjaxResponse = (s,a) =>
                                                { 
                                                    Core.AsignacionPoliza pPoliza = new Core.AsignacionPoliza();

                                                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                                                    // Uses the same escaping of backslashes and date
                                                    // slashes as BuscarEntidadPorAnioMes before
                                                    // deserializing the saved entity.
                                                    pPoliza = (SuperADMINISTRADOR.UI.Core.AsignacionPoliza)JsonManager.ConvertJsonToObject(
                                                        typeof(SuperADMINISTRADOR.UI.Core.AsignacionPoliza),
                                                        result.message
                                                        .Replace("\\", "\\\\")
                                                        .Replace("/Date", "\\/Date")
                                                        .Replace(")/", ")\\/"));
                                                     

                                                    ctrlAP.Entidad = pPoliza;
                                                    if (((SuperADMINISTRADOR.UI.Core.AsignacionPoliza)ctrlAP.Entidad).Id != 0)
                                                    {
                                                        ctrlAP.IdAnterior = ((SuperADMINISTRADOR.UI.Core.AsignacionPoliza)ctrlAP.Entidad).Id;
                                                    }

                                                    // After the saved entity is bound and New is hidden,
                                                    // its detail list is replaced by a new empty list.
                                                    // Both lines touch the object just bound to the
                                                    // DataContext.
                                                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                                    ctrlAP.OcultarNuevo();
                                                    ((SuperADMINISTRADOR.UI.Core.AsignacionPoliza)ctrlAP.Entidad).AsignacionPolizaDetalles = new ListaAsignacionPolizaDetalle();
                                                    ((SuperADMINISTRADOR.UI.Core.AsignacionPoliza)LayoutRoot_Fuente.DataContext).AsignacionPolizaDetalles = ((Core.AsignacionPoliza)ctrlAP.Entidad).AsignacionPolizaDetalles;

                                                    // The button bar is re-enabled, the save flag is
                                                    // cleared, and the bar is marked unmodified, but
                                                    // only once the second response has been handled.
                                                    PaginaBase.ObtenerBarraBotones().IsEnabled = true;

                                                    _estaGrabando = false;
                                                    Barra.ModificarBarra(false); 
                                                }

                                            }.Request(); 
                            }

                        }.Request(); 
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se puede guardar sin Detalle.",
                            enumTipoAlerta.Error, enumTipoSecuenciaBotones.AceptarCancelar,
                            (s, a) =>
                            { 
                                gridDetalle.IniciarEdicion(1); 
                            }); 
                    } 
            }
        }


        void inicializa(Int32 anio, int mes, DateTime Fecha)
        {
            // The query always uses the current system year and month. For month 3 it reads
            // "Anio=" plus the year, then "|Clave.Id=3", and it is sent with an empty callback.
            string parametros = "Anio=" + System.DateTime.Now.Year + "|" + "Clave.Id=" + System.DateTime.Now.Month;
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.IdControl, 0, parametros, busy_asignacionPoliza, (s, a) =>
                                                                      {
                                                                      });

        }
        #endregion
    }
}
