/*
 * A Silverlight page for capturing a fixed-fund assignment for one petty-cash type, year and
 * month, together with a grid of detail rows. On load it configures the persistence control
 * ctrlAP, hides the Excel and print buttons, and hooks the toolbar, print and form-complete
 * events. Picking a month fetches the matching record from the server, or prepares an empty one
 * carrying the chosen keys. The New button asks the server for the next month to capture. Saving
 * runs through ctrlAP's before-save event, which posts the entity with the grid rows. After each
 * load, ctrlAP.Entidad, LayoutRoot_Fuente.DataContext and gridDetalle.FuenteDatos are reassigned
 * together.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperCALCULADORA.Silverlight;

namespace SuperADMINISTRADOR.UI.Tesoreria.CatalagosTes
{
    public partial class AsignacionFondoFijoCaja : PaginaBase
    {
        private const string NOMBRE_ARCHIVO = "AsignacionFondoFijoCaja.txt";

        /// <summary>
        /// Finds the nearest PaginaBase ancestor of this control. Because the property shares its
        /// type's name, PaginaBase.AyudaPagina and PaginaBase.btnImprimir_onClick below go through
        /// this lookup.
        /// </summary>
        private PaginaBase PaginaBase { get { return ((PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this)); } }
        private BarraBotones Barra
        {
            get
            {
                // The toolbar is looked up again on every access, starting from txtAnio and going
                // up to its parent page.
                PaginaBase p = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtAnio);
                BarraBotones b = p.ObtenerBarraBotones();
                return b;
            }
        }
        /// <summary>
        /// Blocks a second save from starting while one request is pending. It is set in
        /// ctrlAP_AntesGrabarEntidad and cleared either in the save response or when the detail
        /// list is empty.
        /// </summary>
        private bool _estaGrabando;
        /// <summary>
        /// Makes the Loaded setup run only once, so that a repeated Loaded event does not subscribe
        /// the toolbar and page handlers twice.
        /// </summary>
        private bool _loaded;

        public AsignacionFondoFijoCaja()
        {
            InitializeComponent();
            Loaded += AsignacionFondoFijoCajaChica_Loaded;
            ctrlAP.ResultadoBusqueda += ctrlAP_ResultadoBusqueda;

            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) => ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Asignación de Póliza");

            gridDetalle.InicioEdicion += gridDetalle_InicioEdicion;
            gridDetalle.DespuesEliminarRegistro += gridDetalle_DespuesEliminarRegistro;
            gridDetalle.IndiceColumnaPrimerEditor = 2;
            // Tells the grid which row type and list type to create for captured detail rows.
            gridDetalle.TipoEntidadCaptura = typeof(AsignacionFondoFijoCajaChicaDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaAsignacionFondoFijoCajaChicaDetalle);
            cboMes.ElementoSeleccionado += cboMes_ElementoSeleccionado;
            _loaded = false;
        } 

        private void AsignacionFondoFijoCajaChica_Loaded(object sender, RoutedEventArgs e)
        {
 		    if (!_loaded)
            {
                InicializarAP();
                //Ocultando Botones
                Barra.MostrarBoton(enumTipoBoton.Excel, false);
                Barra.MostrarBoton(enumTipoBoton.Imprimir, false);
                Barra.btnNuevo_onClickNormal += Barra_btnNuevo_onClickNormal;
                PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                // When the form finishes loading, RequestManager_FormComplete selects a cash type
                // and requests the initial record.
                PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;


                #region AyudaPagina
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda07-01-3Tesoreria-AsignacionFondoFijoCaja.htm";
                }
                #endregion
                _loaded = true;
            }
        }

        private void cboMes_ElementoSeleccionado(object sender, EventArgs e)
        {
            // BuscarEntidadPorAnioMes parses txtAnio with int.Parse, so an empty year would throw.
            // Instead, the user is sent back to the year box.
            if (txtAnio.Text != "")
            {
                BuscarEntidadPorAnioMes();
            }
            else
            {
 					CajaAlerta.Mostrar("¡Debe capturar el campo año.! ", enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar, (a, s) => txtAnio.Foco(0));    
            }
        }
        private void BuscarEntidadPorAnioMes()
        {
            // Sends the selected type, year and month. The reply is a ServerResult whose message
            // holds the record as JSON.
            new AjaxRequest()
                             {
                                 Uri = "Tesoreria/BuscarFondoFijoCaja",
                                 Params = new Dictionary<string, object>()
				                                {
                                                    {"tipo",cboTipoCajaChica.SelectedId}, 
                                                    {"anio",int.Parse(txtAnio.Text)},
                                                    {"mes",cboMes.SelectedId}
                                                                        
				                                },
                                 AjaxResponse = (s, a) =>
                                 {
                                     ServerResult serverResult = (ServerResult)(JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result));
                                     // Before parsing, backslashes are doubled and "/Date(...)/"
                                     // is rewritten with escaped slashes so the serializer reads
                                     // it as a date. For example, "/Date(0)/" becomes
                                     // "\/Date(0)\/".
                                     AsignacionFondoFijoCajaChica Datos = ((AsignacionFondoFijoCajaChica)(AsignacionFondoFijoCajaChica)JsonManager.ConvertJsonToObject(typeof(AsignacionFondoFijoCajaChica), serverResult.message.Replace("\\", @"\\").Replace("/Date", @"\/Date").Replace(")/", @")\/")));

                                     ctrlAP.Entidad = Datos;
                                     // An Id of 0 means no record is stored for these keys. In
                                     // that case the type, year and month are copied from the
                                     // selectors onto the empty entity, so a later save carries
                                     // them. IdAnterior is updated only for stored records.
                                     if (((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).Id != 0)
                                     {
                                         ctrlAP.IdAnterior = ((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).Id;
                                     }
                                     else
                                     {
                                         ((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).TipoCajaChica = new TipoCajaChica();
                                         ((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).TipoCajaChica.Id = cboTipoCajaChica.SelectedId;
                                         ((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).Anio = int.Parse(txtAnio.Text);
                                         // An empty reply may come without a Clave object, so one
                                         // is created before the month Id is set.
                                         if (((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).Clave == null)
                                             ((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).Clave = new Mes();
                                         ((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).Clave.Id = cboMes.SelectedId;
                                     }
                                     LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                     // Gives the grid an empty list to bind to when the record has
                                     // no details.
                                     if (Datos.AsignacionFondoFijoCajaChicaDetalles == null)
                                     {
                                         Datos.AsignacionFondoFijoCajaChicaDetalles = new ListaAsignacionFondoFijoCajaChicaDetalle();
                                     }
                                     gridDetalle.FuenteDatos = Datos.AsignacionFondoFijoCajaChicaDetalles;
                                     // A stored record hides the New action; an empty record shows
                                     // it so it can be captured.
                                     if (Datos.Id != 0)
                                     {
                                         ctrlAP.OcultarNuevo();
                                     }
                                     else
                                     { 
                                      ctrlAP.MostrarNuevo(); 
                                     }
                                 }
                             }.Request();
        }
        private void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            // Deleting a row marks the toolbar as modified. ModificarBarra(false) after a
            // successful save reverses this.
            Barra.ModificarBarra(true);
        }
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            DateTime Fecha = DateTime.Today;
            // An empty year becomes 0 instead of making int.Parse throw.
            int anio = (txtAnio.Text == "") ? 0 : int.Parse(txtAnio.Text);
            cboTipoCajaChica.SeleccionarPrimerItem();
            inicializa(cboTipoCajaChica.SelectedId, anio, cboMes.SelectedId, Fecha);
        }
        private void Barra_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            //Ultimo Mes 
            int tipo = cboTipoCajaChica.SelectedId;
            // Type and year are captured before the request. They are written back after the form
            // is rebound to a fresh entity.
            string anio = txtAnio.Text;
            new AjaxRequest()
                             {
                                 Uri = "Tesoreria/ObtenerUltimoMesFondoFijoCaja",
                                 Params = new Dictionary<string, object>()
				                                {
                                                    {"anio",txtAnio.Text}
				                                },
                                 AjaxResponse = (ss, aa) =>
                                 {
                                     // The reply is the next month to capture for the year. A
                                     // value of 13 is treated as past December: the month selector
                                     // is set to 12, and after the alert is accepted that existing
                                     // record is reloaded instead of a new one being started.
                                     if (int.Parse(aa.Result) == 13)
                                     {

                                         //NOTIFICACION
                                         txtAnio.Text = anio;
                                         cboMes.SelectedId = int.Parse(aa.Result) - 1;
                                         CajaAlerta.Mostrar("Ya se capturaron las pólizas de este año se cargara la ultima (Diciembre).", enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                                         {
                                             BuscarEntidadPorAnioMes();
                                         });
                                         return;
                                     }
                                     // Otherwise a blank record with an empty detail list is
                                     // bound, and the returned month is preselected.
                                     ctrlAP.Entidad = new AsignacionFondoFijoCajaChica();
                                     LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                                     gridDetalle.FuenteDatos = new ListaAsignacionFondoFijoCajaChicaDetalle();
                                     ctrlAP.MostrarNuevo();
                                     txtAnio.Text = anio;
                                     cboMes.SelectedId = int.Parse(aa.Result);
                                     cboTipoCajaChica.SelectedId = tipo;
                                     cboMes.Foco(0);
                                 }
                             }.Request();
        }
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionAsignacionFondoFijoCaja impresion = new PopupImpresionAsignacionFondoFijoCaja(null,null);
            impresion.Show();
        } 
        /// <summary>
        /// Runs after ctrlAP loads an entity through its own search. It binds the form and grid to
        /// that entity. A year of 0 marks an empty entity, so the year and month default to the
        /// current ones.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = (AsignacionFondoFijoCajaChica)ctrlAP.Entidad;
            gridDetalle.FuenteDatos = ((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).AsignacionFondoFijoCajaChicaDetalles;
            if (((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).Anio == 0)
            {
                txtAnio.Text = DateTime.Now.Year.ToString();
                cboMes.SelectedId = DateTime.Now.Month; 
            }
        }
        /// <summary>
        /// Tells ctrlAP which entity and list types it manages, and that cboMes is the key and
        /// focus control bound to the Clave property. It hooks the before-save handler, then
        /// requests the record total.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_AsignacionFondoFijoCajaChica;
            ctrlAP.TipoEntidad = typeof(AsignacionFondoFijoCajaChica);
            ctrlAP.TipoEntidadLista = typeof(ListaAsignacionFondoFijoCajaChica);
            ctrlAP.ControlFoco = "cboMes";
            ctrlAP.PropiedadClave = "Clave";

            ctrlAP.AntesGrabarEntidad += ctrlAP_AntesGrabarEntidad;
            ctrlAP.ControlClave = "cboMes";
            busy_AsignacionFondoFijoCajaChica.IsBusy = false;
            //Consultando todos los registros
            ctrlAP.TotalRegistros();
        }
        /// <summary>
        /// When row editing starts, focus moves to the editor of column 0. This cast requires that
        /// column to be a CajaTexto.
        /// </summary>
        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            ((CajaTexto)gridDetalle.ObtenerControlColumna(0)).Foco(0);
        }
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {

            if (!_estaGrabando)
            {
                _estaGrabando = true;
                // The detail rows are read from the grid at save time. The entity's own list is
                // replaced only when the grid holds at least one row.
                ListaAsignacionFondoFijoCajaChicaDetalle lista = new ListaAsignacionFondoFijoCajaChicaDetalle();
                lista = gridDetalle.ObtenerListaDatos();
                if (lista.Count != 0)
                {
                    ((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).AsignacionFondoFijoCajaChicaDetalles = lista;
                    new AjaxRequest()
                    {
                        Uri = "Tesoreria/GuardarActualizarAsignacionFondoFijoCajaChica",
                        Params = new Dictionary<string, object>()
				                                {
                                                    {"AsigFonCajChica",JsonManager.ConvertObjectToJSON(((AsignacionFondoFijoCajaChica)ctrlAP.Entidad))                                             
                                                     
                                                    }
				                                },
                        AjaxResponse = (s, a) =>
                        {
                            ServerResult serverResult = (ServerResult)(JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result));
                            // Unlike the search reply, the save reply's message goes through
                            // Security.Base64Decode after the same date escaping, and only then is
                            // it parsed into the entity.
                            AsignacionFondoFijoCajaChica Datos = ((AsignacionFondoFijoCajaChica)(AsignacionFondoFijoCajaChica)JsonManager.ConvertJsonToObject(typeof(AsignacionFondoFijoCajaChica), Security.Base64Decode(serverResult.message.Replace("\\", @"\\").Replace("/Date", @"\/Date").Replace(")/", @")\/"))));
                            ctrlAP.Entidad = Datos;

                            if (((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).Id != 0)
                            {
                                ctrlAP.IdAnterior = ((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).Id;
                            }
                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            ctrlAP.OcultarNuevo();
                            // Refreshes the record total so that it includes a newly created
                            // record.
                            ctrlAP.TotalRegistros();

                            ((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).AsignacionFondoFijoCajaChicaDetalles = new ListaAsignacionFondoFijoCajaChicaDetalle();
                            ((AsignacionFondoFijoCajaChica)LayoutRoot_Fuente.DataContext).AsignacionFondoFijoCajaChicaDetalles = ((AsignacionFondoFijoCajaChica)ctrlAP.Entidad).AsignacionFondoFijoCajaChicaDetalles;

                            // Re-enables the toolbar and clears the save guard, so the next save
                            // can run.
                            PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                            _estaGrabando = false;
                            Barra.ModificarBarra(false);
                        }
                    }.Request();
                }
                else
                {
                    _estaGrabando = false;
                    // A record without details is refused. After the alert, grid editing is
                    // reopened so that a row can be entered.
                    CajaAlerta.Mostrar("No se puede guardar sin Detalle.", enumTipoAlerta.Info, enumTipoSecuenciaBotones.Aceptar,
                                   (a, s) => gridDetalle.IniciarEdicion(1));
                }

                
            }
        }
        private void inicializa(int idTipo,int anio,int mes, DateTime Fecha)
        {
            // The filter is built from the given type plus the current year and month from the
            // system clock. For example, type 3, year Y and month 5 give
            // "TipoCajaChica.id=3|Anio=Y|Clave.Id=5".
            string filtro = "" + "TipoCajaChica.id=" + idTipo + "|Anio=" + System.DateTime.Now.Year + "|Clave.Id=" + System.DateTime.Now.Month;
                // Requests the matching entity through ctrlAP using paging mode with a 0 argument.
                // The callback passed here is empty.
                ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Paginacion, 0, filtro,
                  busy_AsignacionFondoFijoCajaChica, (s, a) =>
                  {
                  }
                  , 0);
            }        
        }
}
