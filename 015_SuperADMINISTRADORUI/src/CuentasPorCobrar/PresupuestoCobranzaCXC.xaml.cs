/*
 * Builds the filter screen for the "PRESUPUESTO DE COBRANZA" report and sends its parameters to
 * the server. The constructor wires lookup searches to four filter boxes. The one-time Loaded
 * handler configures the parent page's button bar and restores the last values entered. When
 * Imprimiendo is clicked, the filter boxes are turned into filter text and posted, with the title
 * and dates, to "CuentasPorCobrar/GuardarParametrosPresupuestoDeCobranza". The response opens the
 * report viewer and saves the form's DataContext as JSON, which the next load reads back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PresupuestoCobranzaCXC : PaginaBase
    {
        /// <summary>
        /// Walks up from this control to the nearest ancestor of type PaginaBase on every read, so
        /// it can be null until the page sits inside a parent; the Loaded handler checks for that.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
        
        /// <summary>
        /// Re-resolves the parent page on each read and returns that page's button bar.
        /// </summary>
        private BarraBotones Barra
        {
            get
            {
                return PaginaBase.ObtenerBarraBotones();
            }
        }

        /// <summary>
        /// Starts as a standalone bar; the Loaded handler replaces it with the parent page's bar
        /// when a parent is found.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Pipe-separated values; CargarParametrosExtras reads only the first field, as a date.
        /// </summary>
        string _parametrosExtras = "";
        /// <summary>
        /// Isolated-storage file that holds the last report DataContext as JSON; it is written
        /// after a print response and read in CargarUltimoTeclado.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "CuentasPorCobrar-PresupuestoCobranza.txt";
        /// <summary>
        /// Set once the Loaded setup has run, so repeated Loaded events do not subscribe handlers
        /// twice.
        /// </summary>
        bool _cargoForma;
        /// <summary>
        /// True while a save request is in flight, so further print clicks send nothing until the
        /// response resets it.
        /// </summary>
        bool Imprimiendo;

        public PresupuestoCobranzaCXC()
        {
            {
                InitializeComponent();
                this.Loaded += new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);

                //Llamadas a los method del event que llama a la librería para que se ejecute
                ServiciosBusquedaGenerica SBG = new ServiciosBusquedaGenerica();
                // All four lookups share one ServiciosBusquedaGenerica and search by "Clave", each
                // for its own entity type; the serie, documento, consignado and zona boxes get no
                // lookup.
                txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
                {
                    SBG.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
                };
                txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
                {
                    SBG.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
                };
                txtFiltroCuenta.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
                {
                    SBG.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), txtFiltroCuenta, true, null, "Clave", 0, "", false, "", "", null, "");
                };
                txtFiltroCliente.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
                {
                    SBG.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave", 0, "", false, "", "", null, "");
                };
            }
            cboContenido.SeleccionarPrimerItem();
        }

        void VerificadorMovimientosCuentasXCobrar_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, so this flag and the unsubscribe at the end keep the
            // setup to a single run.
            if(!_cargoForma)
            {
                if(PaginaBase != null)
                {
                    // Hides the record-editing and navigation buttons and leaves only
                    // Configuracion visible, then hooks the configuration and print handlers.
                    _br = PaginaBase.ObtenerBarraBotones();
                    _br.MostrarBoton(enumTipoBoton.Nuevo, false);
                    _br.MostrarBoton(enumTipoBoton.EditarRegistro, false);
                    _br.MostrarBoton(enumTipoBoton.GuardarContinuarNuevo, false);
                    _br.MostrarBoton(enumTipoBoton.GuardarRegistro, false);
                    _br.MostrarBoton(enumTipoBoton.GuardarContinuarEditar, false);
                    _br.MostrarBoton(enumTipoBoton.Cancelar, false);
                    _br.MostrarBoton(enumTipoBoton.Cerrar, false);
                    _br.MostrarBoton(enumTipoBoton.Eliminar, false);
                    _br.MostrarBoton(enumTipoBoton.Previo, false);
                    _br.MostrarBoton(enumTipoBoton.Ultimo, false);
                    _br.MostrarBoton(enumTipoBoton.Altas, false);
                    _br.MostrarBoton(enumTipoBoton.Configuracion, true);
                    _br.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.Titulo = String.Format("{0}", "PRESUPUESTO DE COBRANZA");
                    PaginaBase.AyudaPagina = String.Format("{0}", "Ayuda03-28CuentasPorCobrar-PresupuestoCobranza.htm");
                }

                // Order matters: CargarDatosIniciales fills the combos and defaults first, then
                // CargarUltimoTeclado sets the DataContext, either from the saved JSON or from
                // fresh defaults.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _cargoForma = true;
                // FormComplete runs after the initial form data has been sent, and at that point
                // the extra parameters are applied.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                // Gives the predefined-print control the screen name, the layout root whose
                // DataContext holds the values, and the type of that DataContext.
                ctrlPredefinidoImp.NombrePantalla = "PresupuestoDeCobranza";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorMovimientosCxC);

                this.Loaded -= new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);
            }
        }

        void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            PopupConfiguracionPresupuestoCobranza P = new PopupConfiguracionPresupuestoCobranza();
            P.Show();
        }

        //Es llamado cuando ya envió los datos iniciales para la edición de la forma
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            CargarParametrosExtras();
        }

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Ensures both combos have a selection, so the casts to ConsultaGenerica below do not
            // yield null.
            if (cboOrdenadoPrimeroPor.SelectedItem == null)
                cboOrdenadoPrimeroPor.SeleccionarPrimerItem();
            

            if (cboContenido.SelectedItem == null)
                cboContenido.SeleccionarPrimerItem();

            string TextoSP = string.Empty;
            string DescripcionBusqueda = string.Empty;
            List<Object> ListaFiltros = new List<Object>();

            ListaFiltros.Add(txtFiltroEmpresa);
            ListaFiltros.Add(txtFiltroSucursal);
            ListaFiltros.Add(txtFiltroCuenta);
            ListaFiltros.Add(txtFiltroCliente);
            ListaFiltros.Add(txtFiltroSerie);
            ListaFiltros.Add(txtFiltroDocumento);
            ListaFiltros.Add(txtFiltroConsignado);
            ListaFiltros.Add(txtFiltroZona);

            ServiciosImpresionGenerica SIG = new ServiciosImpresionGenerica();
            // Turns the eight filter boxes into TextoSP, the filter text, and DescripcionBusqueda,
            // using the "FacturasConSaldo" context.
            SIG.ObtenerFiltros(out TextoSP, out DescripcionBusqueda, "FacturasConSaldo", "", "", ListaFiltros, true, "", "", false, 0, "", false, false, false);

            string tituloReporte = txtNombreReporte.Text.ToUpper();
            int ContenidoID = (cboContenido.SelectedItem as ConsultaGenerica).Id; ContenidoID.ToString();
            String OrdenID = (cboOrdenadoPrimeroPor.SelectedItem as ConsultaGenerica).Id.ToString();
            // Maps the order Id to a column list: "1" becomes "mpd.serie,mpd.folio" and "2"
            // becomes "c.nombre,mpd.serie,mpd.folio"; any other Id keeps its numeric string.
            switch (OrdenID)
            {
                case "1": OrdenID = "mpd.serie,mpd.folio"; break;
                case "2": OrdenID = "c.nombre,mpd.serie,mpd.folio"; break;
            }

            bool Saltoempresasucursal = chkSaltoEmpresaSucursal.IsChecked; Saltoempresasucursal.ToString();
           
            // The range is built from cfFechaDesde alone and appended to the upper-cased title,
            // for example "PRESUPUESTO DE COBRANZA " followed by the range text.
            string rangofechas = SIG.ObtenerRangoFechas(null, cfFechaDesde.Fecha, 0, false);

            tituloReporte = tituloReporte + " " + rangofechas;
            // Positional array: title, start-date text, filter text, range, client filter text;
            // the server reads the values by this order.
            string[] parametrosSL = { tituloReporte , cfFechaDesde.Text, TextoSP, rangofechas , txtFiltroCliente.Text.ToString() };

            // The busy indicator is raised before the in-flight check and is cleared only by a
            // response handler.
            busy_Verificador_Movtos_CxC.IsBusy = true;
            if (!Imprimiendo)
            {
                Imprimiendo = true;
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "CuentasPorCobrar/GuardarParametrosPresupuestoDeCobranza";
                ajax.Params = new Dictionary<string, Object>();
                ajax.Params.Add("parametrosSL", parametrosSL);
                // On response, clears the flag and busy indicator, opens the report viewer, and
                // stores the current DataContext so the next load restores these values.
                ajax.AjaxResponse += delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    Imprimiendo = false;
                    busy_Verificador_Movtos_CxC.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    rptVerificadorMovimientosCxC olbj = (rptVerificadorMovimientosCxC)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(olbj), _nombreArchivoUltimosTecleados);
                };
                ajax.Request(null, null);
            }
        }

        /// <summary>
        /// An empty string leaves the date untouched; otherwise the first '|' field, if not empty,
        /// goes through DateTime.Parse, which throws on text it cannot parse.
        /// </summary>
        void CargarParametrosExtras()
        {
            if (!String.IsNullOrEmpty(_parametrosExtras))
            {
                String[] Parametros = _parametrosExtras.Split('|');

                if (!String.IsNullOrEmpty(Parametros[0]))
                    cfFechaDesde.Fecha = DateTime.Parse(Parametros[0]);
            }
        }

        /// <summary>
        /// Sets the combos, today's date, the default title and the selected combo Ids;
        /// CargarUltimoTeclado calls this again when no saved file exists.
        /// </summary>
        void CargarDatosIniciales()
        {
            cargarCombos();

            cfFechaDesde.Fecha = DateTime.Now;

            txtNombreReporte.Text = "PRESUPUESTO DE COBRANZA";
            cboContenido.SelectedId = 2;
            cboOrdenadoPrimeroPor.SelectedId = 1;
        }

        /// <summary>
        /// Each combo gets a fresh single-item list with Id 1.
        /// </summary>
        void cargarCombos()
        {
            ListaConsultaGenerica Lista = new ListaConsultaGenerica();
            Lista.Add(new ConsultaGenerica { Id = 1, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            cboContenido.ItemsSource = Lista;

            Lista = new ListaConsultaGenerica();
            Lista.Add(new ConsultaGenerica { Id = 1, Clave = "Mes", Nombre = "Mes", ClaveNombre = "Mes" });
            cboOrdenadoPrimeroPor.ItemsSource = Lista;
        }
        
        /// <summary>
        /// Restores the last DataContext from isolated storage, or builds a default one when the
        /// file text is empty.
        /// </summary>
        void CargarUltimoTeclado()
        {
            string ultimoEnter = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Type tipo = typeof(rptVerificadorMovimientosCxC);

            // dynamic lets the defaults below be set by property name without a cast to the report
            // type.
            dynamic o = Activator.CreateInstance(tipo);
            if (ultimoEnter != "")
                o = JsonManager.ConvertJsonToObject(tipo, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            else
            {
                // Defaults span the current month: FechaInicio is day 1 and FechaFin takes its day
                // number from Tools.DiasXMes for the current year and month.
                o.FechaInicio = new DateTime(DateTime.Now.Year,DateTime.Now.Month,1);
                o.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                o.Contenido = 1;
                o.Ordenado1 = 1;
                o.Ordenado2 = 1;
                o.Ordenado3 = 1;
                o.NombreReporte = "PRESUPUESTO DE COBRANZA";
                o.NoMostrarEmpleados = false;
                o.SaltoCuenta = false;
                o.SaltoEmpresaSucursal = false;
                CargarDatosIniciales();
            }
            // Controls bound to LayoutRoot_Fuente read these values, and the print response reads
            // this same object back for saving.
            LayoutRoot_Fuente.DataContext = o;
        }
    }
}
