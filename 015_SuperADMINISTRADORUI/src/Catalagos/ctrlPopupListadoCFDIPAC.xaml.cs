/*
 * Searches stamped CFDI records through the "Ventas/ObtenerCFDIsTimbrados" request, scoped by the
 * company, branch, voucher type and series given at construction plus the filters on screen. A
 * search builds its filters in ObtenerParametrosBusqueda and sends them through EjecutarBusqueda.
 * It then hands the returned page and total to the paginator, which asks for later pages by
 * raising BusquedaClic. Export requests page after page with a growing offset until an empty page
 * comes back. It then swaps the grid's data source only long enough to export, and puts the
 * current page back.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    /// <summary>
    /// Lógica de interacción para ctrlPopupListadoCFDIPAC.xaml
    /// </summary>
    public partial class ctrlPopupListadoCFDIPAC : VelleLio.Silverlight.Controls.Popup
    {
        #region Variables

        /// <summary>
        /// Fixed scope set at construction, sent with every request whatever the on-screen filters
        /// hold.
        /// </summary>
        int _idEmpresa, _idSucursal, _idTipoComprobante;
        string _serie;
        /// <summary>
        /// Page currently shown; it is put back as the grid source after each export.
        /// </summary>
        ListaCFDIDatos _listaComprobantes;
        /// <summary>
        /// Gathers every page during an export; each export click replaces it with a new empty
        /// list.
        /// </summary>
        ListaCFDIDatos _listaComprobantesExportar;
        /// <summary>
        /// Total record count reported by the last search, which can be larger than the page size.
        /// </summary>
        int _cantidadMostrada;
        #endregion

        #region Inicializadores

        public ctrlPopupListadoCFDIPAC(int idEmpresa, int idSucursal,int idTipoComprobante, string serie)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idTipoComprobante = idTipoComprobante;
            // A null series becomes an empty string, so both txtSerie.Text and the "serie" request
            // parameter get a string.
            _serie = serie ?? "";

            gridCFDI.TipoEntidadCaptura = typeof(CFDIDatos);
            gridCFDI.TipoEntidadCapturaLista = typeof(ListaCFDIDatos);

            // Binding the paginator to the grid lets AsignarRegistros fill the grid with each
            // page.
            paginador.GridDatos = gridCFDI;

            _cantidadMostrada = 0;

            this.Loaded += new RoutedEventHandler(ctrlPopupListadoCFDIPAC_Loaded);
            // The press only highlights the button and takes focus; the search itself runs on
            // release, in btnBuscar_MouseLeftButtonUp.
            btnBuscar.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
            {
                a.Handled = true;
                cambiarFondo(btnBuscar, true);
                btnBuscar.Focus();
            });
            btnBuscar.MouseLeftButtonUp += new MouseButtonEventHandler(btnBuscar_MouseLeftButtonUp);
            btnBuscar.KeyDown += new KeyEventHandler(btnBuscar_KeyDown);
            btnBuscar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnBuscar.LostFocus += new RoutedEventHandler(btn_LostFocus);

            paginador.BusquedaClic += new EventHandler(paginador_BusquedaClic);
            
            //------------------------------EXPORTAR-----------------------------------
            btnExportar.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
            {
                // The press is only marked handled; the export starts on release.
                a.Handled = true;
            });
            btnExportar.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
            {
                // A new list on each click keeps a second export from adding to the first one's
                // rows; the busy indicator stays on until the page walk ends.
                _listaComprobantesExportar = new ListaCFDIDatos();
                busyIndicator.IsBusy = true;
                buscarComprobantesExportar();
            });

            ctrlFechaFin.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                // A next-navigation key returns with Handled untouched; any other key is set
                // unhandled so it keeps being processed.
                if (VelleLio.Silverlight.Base.Tools.teclaNavegacionSiguiente(a)) return;

                a.Handled = false;
            });
        }

        /// <summary>
        /// Función que buscará todos los comprobantes
        /// </summary>
        private void buscarComprobantesExportar(int offset=0)
        {
            // Reuses the current filters and page-size limit but replaces the offset; with 20 rows
            // per page the calls use offsets 0, 20, 40 and so on until a page comes back empty.
            CFDIParametrosBuscar parametros = ObtenerParametrosBusqueda();
            parametros.offset = offset;
            EjecutarBusqueda(parametros, (ss, aa) =>
            {
                CFDIResponseBuscar response = (CFDIResponseBuscar)ss;
                if (response.cfdis.Count > 0)
                {
                    foreach (CFDIDatos cfdi in response.cfdis) _listaComprobantesExportar.Add(cfdi);

                    // Each next page is requested only from the previous response's callback, so
                    // pages are added in order.
                    buscarComprobantesExportar(offset + paginador.NumeroRegistrosPorPagina);
                }
                else
                {
                    busyIndicator.IsBusy = false;
                    // The grid exports whatever its FuenteDatos holds, so the full list is swapped
                    // in for the export and the shown page is restored right after.
                    gridCFDI.FuenteDatos = _listaComprobantesExportar;
                    gridCFDI.Exportar("CFDI's Timbrados");
                    gridCFDI.FuenteDatos = _listaComprobantes;
                }
            });
        }

        #endregion

        #region Eventos

        void ctrlPopupListadoCFDIPAC_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Both dates start at today, so a first search covers only the current day.
            DateTime fechaHoy = DateTime.Now;
            ctrlFechaInicio.Fecha = fechaHoy;
            ctrlFechaFin.Fecha = fechaHoy;
            txtSerie.Text = _serie;
            txtFolio.Foco(500);
        }
        void btnBuscar_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            IniciarBusqueda();
        }
        void btnBuscar_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only a next-navigation key searches; like a click, it restarts from the first page.
            if (VelleLio.Silverlight.Base.Tools.teclaNavegacionSiguiente(e))
            {
                paginador.Reiniciar();
                BuscarComprobantes();
            }
        }
        /// <summary>
        /// Función que buscará los comprobantes
        /// </summary>
        private void BuscarComprobantes()
        {
            // Focus moves to txtFolio, and the dates are read only after a 150 ms one-shot timer.
            txtFolio.Focus();
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(150, (ss, aa) =>
            {
                // Empty text counts as missing even when Fecha still holds a value.
                if (!ctrlFechaInicio.Fecha.HasValue || ctrlFechaInicio.Text == "")
                {
                    CajaAlerta.Mostrar(ctrlFechaInicio.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => ctrlFechaInicio.Foco(150));
                    return;
                }
                if (!ctrlFechaFin.Fecha.HasValue || ctrlFechaFin.Text == "")
                {
                    CajaAlerta.Mostrar(ctrlFechaFin.TextoObligatorio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (s, a) => ctrlFechaFin.Foco(150));
                    return;
                }
                // ValidarRangoFechas shows its own alert when it fails.
                if (!ValidarRangoFechas()) return;

                busyIndicator.IsBusy = true;
                CFDIParametrosBuscar parametros = ObtenerParametrosBusqueda();
                EjecutarBusqueda(parametros, (s, a) =>
                {
                    CFDIResponseBuscar response = (CFDIResponseBuscar)s;
                    busyIndicator.IsBusy = false;
                    // The paginator gets both the page rows and the total count from the response.
                    _listaComprobantes = response.cfdis;
                    _cantidadMostrada = response.cantidad;
                    paginador.AsignarRegistros(_listaComprobantes, response.cantidad);
                });
            });
        }
        /// <summary>
        /// Función que ejecutará la busqueda contra el WEB SERVICE 
        /// </summary>
        private void EjecutarBusqueda(CFDIParametrosBuscar _parametros, EventHandler callback)
        {
            VelleLio.Silverlight.Base.AjaxRequest busqueda = new VelleLio.Silverlight.Base.AjaxRequest();
            busqueda.Uri = "Ventas/ObtenerCFDIsTimbrados";
            busqueda.Params = new Dictionary<string, object>();
            busqueda.Params.Add("idEmpresa", _idEmpresa);
            busqueda.Params.Add("idSucursal", _idSucursal);
            busqueda.Params.Add("idTipoComprobante", _idTipoComprobante);
            // This is the constructor's series; the series typed in txtSerie travels separately
            // inside the JSON filters.
            busqueda.Params.Add("serie", _serie);
            // Filters go as one JSON string next to the scope values.
            busqueda.Params.Add("parametros", VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_parametros));
            busqueda.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
            {
                // The response is deserialized from a.Result and passed to the callback as its
                // sender argument.
                CFDIResponseBuscar respuesta = (CFDIResponseBuscar)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(CFDIResponseBuscar), a.Result);
                if (callback != null) callback(respuesta, new EventArgs());
            });
            // The request is asynchronous; the callback runs later, when AjaxResponse fires.
            busqueda.Request(null);
        }
        /// <summary>
        /// Función que optendrá los parametros de la busqueda
        /// </summary>
        private CFDIParametrosBuscar ObtenerParametrosBusqueda()
        {
            CFDIParametrosBuscar parametros = new CFDIParametrosBuscar();
            // An empty text box leaves its field unset, so it does not filter.
            if (txtFolio.Text != "") parametros.folio = txtFolio.Text;
            if (txtSerie.Text != "") parametros.serie = txtSerie.Text;
            if (txtUUID.Text != "") parametros.uuid = txtUUID.Text;
            // The Specified flag marks the value as present; an unchecked box sets neither field
            // rather than sending false.
            if (chkCancelada.IsChecked) { parametros.cancelada = true; parametros.canceladaSpecified = true; }
            if (txtRFCReceptor.Text != "") parametros.receptorRFC = txtRFCReceptor.Text;
            // The name is wrapped in % signs for a contains-style match, for example "Norte"
            // becomes "%Norte%".
            if (txtRazonSocialReceptor.Text != "") parametros.receptorNombre = "%" + txtRazonSocialReceptor.Text + "%";
            // The time of day is dropped so only the calendar day is sent; both dates must have a
            // value here, which BuscarComprobantes checks first.
            parametros.fechaEmisionInicio = new DateTime(ctrlFechaInicio.Fecha.Value.Year, ctrlFechaInicio.Fecha.Value.Month, ctrlFechaInicio.Fecha.Value.Day);
            parametros.fechaEmisionInicioSpecified = true;
            parametros.fechaEmisionFin = new DateTime(ctrlFechaFin.Fecha.Value.Year, ctrlFechaFin.Fecha.Value.Month, ctrlFechaFin.Fecha.Value.Day);
            parametros.fechaEmisionFinSpecified = true;
            parametros.offsetSpecified = true;
            // The offset comes from the paginator's current start; the export path overwrites it
            // afterwards.
            parametros.offset = paginador.Inicio;
            parametros.limitSpecified = true;
            parametros.limit = paginador.NumeroRegistrosPorPagina;
            return parametros;            
        }
        /// <summary>
        /// The paginator raises this after it changes page; it is not reset, so the new start is
        /// kept.
        /// </summary>
        void paginador_BusquedaClic(object sender, EventArgs e)
        {
            BuscarComprobantes();
        }
        private void IniciarBusqueda()
        {
            // Clears the highlight set on press and restarts paging at the first page before
            // searching.
            cambiarFondo(btnBuscar, false);
            paginador.Reiniciar();
            BuscarComprobantes();
        }
        private void cambiarFondo(VelleLio.Silverlight.Controls.Boton btn, bool seleccionado)
        {
            // Assumes the button content is a StackPanel and that both gradient brushes exist in
            // this control's resources.
            StackPanel spb = (StackPanel)btn.Content;
            string lg = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lgb = (LinearGradientBrush)this.Resources[lg];
            spb.Background = lgb;
        }
        void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((VelleLio.Silverlight.Controls.Boton)sender, false);
        }
        void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((VelleLio.Silverlight.Controls.Boton)sender, true);
        }
        private bool ValidarRangoFechas()
        {
            bool res = true;
            // With lifted nullable comparison, a null on either side makes this false, so the
            // check passes.
            if(ctrlFechaInicio.Fecha> ctrlFechaFin.Fecha)
            {
                CajaAlerta.Mostrar("La fecha inicio no puede ser mayor a la fecha fin.", enumTipoAlerta.Informacion
                   , enumTipoSecuenciaBotones.Aceptar, (s, a) => ctrlFechaInicio.Focus());
                res = false;
            }
            return res;
        }
        #endregion
    }
}
