/*
 * Searches stamped CFDI records on the server and shows them in a paged grid, with an option to
 * export every matching record. A search can start from a click on btnBuscar, a key on btnBuscar,
 * or the paginator. Each search goes through BuscarComprobantes, which checks the dates, builds
 * the filter from the form and the paginator's position with ObtenerParametrosBusqueda, and sends
 * it through EjecutarBusqueda. Export reuses the same request page by page, collecting rows until
 * a page comes back empty. The company, branch, document type and serie given to the constructor
 * are sent with every request.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class AuditoriaCFDI : PaginaBase
    {
        /// <summary>
        /// Fixed at construction and sent as top-level request parameters by EjecutarBusqueda,
        /// separately from the filter object.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoComprobante;
        private String _serie;
        /// <summary>
        /// Holds the page currently shown; export puts it back into the grid when it finishes.
        /// </summary>
        private ListaCFDIDatos _listaComprobantes;
        /// <summary>
        /// Export buffer; the export click replaces it with a new list so rows from an earlier
        /// export do not carry over.
        /// </summary>
        private ListaCFDIDatos _listaComprobantesExportar;
        /// <summary>
        /// Set from the server's total count on each search.
        /// </summary>
        private int _cantidadMostrada;

        public AuditoriaCFDI(int idEmpresa, int idSucursal, int idTipoComprobante, String serie)
        {
            // Must run before anything else here because it assigns gridCFDI, paginador and the
            // other control fields used below.
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idTipoComprobante = idTipoComprobante;
            // A null serie becomes empty so the "serie" request parameter is never null.
            _serie = serie ?? "";

            gridCFDI.TipoEntidadCaptura = typeof(CFDIDatos);
            gridCFDI.TipoEntidadCapturaLista = typeof(ListaCFDIDatos);
            // Links the paginator to the grid so that paging acts on gridCFDI.
            paginador.GridDatos = gridCFDI;
            _cantidadMostrada = 0;
            
            this.Loaded += new RoutedEventHandler(AuditoriaCFDI_Loaded);

            // The press only marks the event handled, highlights the button and takes focus; the
            // search itself runs on release through btnBuscar_MouseLeftButtonUp.
            btnBuscar.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; cambiarFondo(btnBuscar, true); btnBuscar.Focus(); });
            btnBuscar.MouseLeftButtonUp += new MouseButtonEventHandler(btnBuscar_MouseLeftButtonUp);
            btnBuscar.KeyDown += new KeyEventHandler(btnBuscar_KeyDown);
            btnBuscar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnBuscar.LostFocus += new RoutedEventHandler(btn_LostFocus);

            paginador.BusquedaClic += new EventHandler(paginador_BusquedaClic);

            btnExportar.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            btnExportar.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) => 
            {
                _listaComprobantesExportar = new ListaCFDIDatos();
                busyIndicator.IsBusy = true;

                // Export starts at offset 0 whatever page is shown, so it covers every matching
                // record.
                buscarComprobantesExportar(0);
            });

            lblSincronizar.Hipervinculo_onClick += (s, a) =>
            {
                new PopupAuditoriaCFDICancelado().Show();
            };

            ctrlFechaFin.ctrlFecha_KeyDown += delegate(Object s, KeyEventArgs a)
            {
                if (Tools.teclaNavegacionSiguiente(a)) return; a.Handled = false;
            };
        }

        /// <summary>
        /// The page settings are skipped when no PaginaBase ancestor is found.
        /// </summary>
        private void AuditoriaCFDI_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.PaginaBase != null)
            {
                this.PaginaBase.Titulo = "Auditoría CFDI.";
                this.PaginaBase.AyudaPagina = "Ayuda09-01Fiscal-AuditoriaCFDI.htm";
                this.PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
                this.PaginaBase.MostrarBotonImprimir = false;
                this.PaginaBase.MostrarRegistros = false;
            }

            DateTime dateTime = DateTime.Now;
            ctrlFechaInicio.Fecha = new DateTime(dateTime.Year, dateTime.Month, 1);
            // The default range is the whole current month: the first day, and that day plus one
            // month minus one day, which gives the last day for 28, 29, 30 or 31-day months.
            ctrlFechaFin.Fecha = new DateTime(dateTime.Year, dateTime.Month, 1).AddMonths(1).AddDays(-1);

            txtSerie.Text = _serie;
            txtFolio.Foco(500);
        }
        
        /// <summary>
        /// Looks up the enclosing PaginaBase on every access; it can be null, which
        /// AuditoriaCFDI_Loaded checks.
        /// </summary>
        private PaginaBase PaginaBase { get { return ((PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this)); } }
        
        private void BuscarComprobantes()
        {
            txtFolio.Focus();
            // The checks and the request run in a one-shot 150 ms timer, after focus has moved to
            // txtFolio.
            Tools.TimerUnaSolaVez(150, delegate (Object ss, EventArgs aa)
            {
                // A date counts as missing when either Fecha is null or the text is empty.
                if (ctrlFechaInicio.Fecha == null || ctrlFechaInicio.Text == "")
                {
                    CajaAlerta.Mostrar(ctrlFechaInicio.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(Object s, EventArgs a)
                    {
                        ctrlFechaInicio.Foco(150);
                    });
                    return;
                }
                if (ctrlFechaFin.Fecha == null || ctrlFechaFin.Text == "")
                {
                    CajaAlerta.Mostrar(ctrlFechaFin.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(Object s, EventArgs a)
                    {
                        ctrlFechaFin.Foco(150);
                    });
                    return;
                }

                // ValidarRangoFechas shows its own alert, so this only needs to stop.
                if (!ValidarRangoFechas())
                    return;

                // Cleared only in the response callback; if no response arrives the indicator
                // stays on.
                busyIndicator.IsBusy = true;

                CFDIParametrosBuscar _parametros = ObtenerParametrosBusqueda();
                EjecutarBusqueda(_parametros, delegate(Object s, EventArgs a)
                    {
                        CFDIResponseBuscar response = ((CFDIResponseBuscar)s);
                        busyIndicator.IsBusy = false;

                        _listaComprobantes = response.cfdis;
                        _cantidadMostrada = response.cantidad;
                        // response.cantidad is the total count, which lets the paginator work out
                        // the number of pages, while cfdis holds only one page.
                        paginador.AsignarRegistros(_listaComprobantes, response.cantidad);
                    });
            });
        }

        /// <summary>
        /// Recursive: each non-empty response adds its rows and requests the next offset, one page
        /// size further on. With 20 per page and 45 matches, offsets 0, 20 and 40 return 20, 20 and
        /// 5 rows, and offset 60 returns none, which ends the loop with 45 rows.
        /// </summary>
        private void buscarComprobantesExportar(int offset = 0)
            {
            CFDIParametrosBuscar _parametros = ObtenerParametrosBusqueda();
            // Replaces the paginator offset that ObtenerParametrosBusqueda sets; the limit stays
            // at the page size, which keeps the step in line.
            _parametros.offset = offset;

            EjecutarBusqueda(_parametros, delegate(Object ss, EventArgs aa)
                {
                    CFDIResponseBuscar response = ((CFDIResponseBuscar)ss);
                    
                    if (response.cfdis.Count > 0)
                        {
                        foreach (CFDIDatos a in response.cfdis)
                        _listaComprobantesExportar.Add(a);

                        buscarComprobantesExportar(offset + ((int)paginador.NumeroRegistrosPorPagina));
                        }
                    else
                        {
                        busyIndicator.IsBusy = false;
                        // The grid's source is swapped to the full list just for Exportar and then
                        // set back to the visible page.
                        gridCFDI.FuenteDatos = _listaComprobantesExportar;
                        gridCFDI.Exportar("CFDI's Timbrados");
                        gridCFDI.FuenteDatos = _listaComprobantes;
                        }
                });
            }

        private void EjecutarBusqueda(CFDIParametrosBuscar _parametros, EventHandler callback)
            {
            AjaxRequest r = new AjaxRequest();
            r.Uri = "Ventas/ObtenerCFDIsTimbrados";
            r.Params = new Dictionary<string, object>();

            r.Params.Add("idEmpresa", _idEmpresa);
            r.Params.Add("idSucursal", _idSucursal);
            r.Params.Add("idTipoComprobante", _idTipoComprobante);
            r.Params.Add("serie", _serie);
            // The filter object travels as one JSON string; its serie comes from txtSerie, apart
            // from the top-level _serie.
            r.Params.Add("parametros", JsonManager.ConvertObjectToJSON(_parametros));

            r.AjaxResponse += new System.Net.UploadStringCompletedEventHandler(delegate(Object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    // The deserialized response reaches the callback as its sender argument, which
                    // is why the callers cast s to CFDIResponseBuscar.
                    CFDIResponseBuscar result = ((CFDIResponseBuscar)JsonManager.ConvertJsonToObject(typeof(CFDIResponseBuscar), a.Result));

                    if (callback != null)
                        callback(result, new EventArgs());
                });

            r.Request();
            }

        private CFDIParametrosBuscar ObtenerParametrosBusqueda()
        {
            CFDIParametrosBuscar _parametros = new CFDIParametrosBuscar();  
            // An empty text field leaves its filter property unset, so it does not narrow the
            // search.
            if (txtFolio.Text != "")
                _parametros.folio = txtFolio.Text;
            if (txtSerie.Text != "")
                _parametros.serie = txtSerie.Text;
            if (txtUUID.Text != "")
                _parametros.uuid = txtUUID.Text;
            // When unchecked, neither cancelada nor canceladaSpecified is set, so no cancelled
            // filter is sent at all, rather than false.
            if ((bool)chkCancelada.IsChecked)
            {   
                _parametros.cancelada = true;
                _parametros.canceladaSpecified = true;
            }
            if (txtRFCReceptor.Text != "")
                _parametros.receptorRFC = txtRFCReceptor.Text;
            if (txtRazonSocialReceptor.Text != "")
                _parametros.receptorNombre =  "%" + txtRazonSocialReceptor.Text + "%";
            
                // Keeps only year, month and day, so any time part of the chosen date is dropped.
                _parametros.fechaEmisionInicio = new DateTime(((DateTime)(ctrlFechaInicio.Fecha)).Year, ((DateTime)(ctrlFechaInicio.Fecha)).Month, ((DateTime)(ctrlFechaInicio.Fecha)).Day);
                _parametros.fechaEmisionInicioSpecified = true;
                _parametros.fechaEmisionFin = new DateTime(((DateTime)(ctrlFechaFin.Fecha)).Year, ((DateTime)(ctrlFechaFin.Fecha)).Month, ((DateTime)(ctrlFechaFin.Fecha)).Day); 
                _parametros.fechaEmisionFinSpecified = true;

                _parametros.offsetSpecified = true;
                // Comes from the paginator's current position; IniciarBusqueda resets it first for
                // a new search.
                _parametros.offset = paginador.Inicio;

                _parametros.limitSpecified = true;
                _parametros.limit = paginador.NumeroRegistrosPorPagina;

            return _parametros;
        }
        
        private void paginador_BusquedaClic(object sender, EventArgs e)
        {
            BuscarComprobantes();
        }

        private void btnBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            // Resets to the first page like IniciarBusqueda, but leaves the button highlight
            // unchanged.
            if (Tools.teclaNavegacionSiguiente(e))
            {
                paginador.Reiniciar();

                BuscarComprobantes();
            }
        }

        private void btnBuscar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IniciarBusqueda();
        }

        private void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo(sender as Boton, false);
        }

        private void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo(sender as Boton, true);
        }

        private void cambiarFondo(Boton btn, Boolean seleccionado)
        {
            // Assumes the button's content is a StackPanel and swaps its background between the
            // two gradient resources.
            StackPanel sp = btn.Content as StackPanel;
            String nextBrush = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lgb = ((LinearGradientBrush)this.Resources[nextBrush]);
            sp.Background = lgb;
        }
        
        private void IniciarBusqueda()
        {
            cambiarFondo(btnBuscar, false);
            paginador.Reiniciar();
            
            BuscarComprobantes();
        }

        private Boolean ValidarRangoFechas()
        {   
            Boolean valido = true;
            // Compares nullable dates; BuscarComprobantes has already rejected a null date before
            // calling this.
            if (ctrlFechaInicio.Fecha > ctrlFechaFin.Fecha)
            {
                CajaAlerta.Mostrar("La fecha inicio no puede ser mayor a la fecha fin.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, delegate(Object s, EventArgs a)
                {
                    ctrlFechaInicio.Focus();
                });
                valido = false;
            }
            return valido;
        }
    }
}
