/*
 * Lets the user pick pending pre-applied payments and send them to the server to be processed into
 * a chosen final account and bank. On first load it asks the server for summary data and wires the
 * client filter, the grid and the buttons. Buscar loads pending pre-applications into gridDetalle,
 * filtered by date and client. The checkbox handlers keep each row's Seleccionado flag matched to
 * its grid checkbox and recompute the total. Procesar builds an id/amount list from the selected
 * rows, validates the inputs, asks for confirmation and posts the request; on success it reloads
 * the list and opens the report viewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class ProcesarPreAplicacionPagos : PaginaBase
    {
        /// <summary>
        /// Loaded can fire more than once, so this flag keeps the setup to a single run; without it
        /// every handler would be attached again and one click could trigger several requests.
        /// </summary>
        private bool _cargo;

        /// <summary>
        /// Walks up from this control on each access to find the hosting PaginaBase, whose toolbar,
        /// print option, title and record counter are hidden below.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        public ProcesarPreAplicacionPagos()
        {
            InitializeComponent();

            Loaded += ProcesarPreAplicacionPagos_Loaded;
        }

        private void ProcesarPreAplicacionPagos_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo)
                return;

            _cargo = true;

            // The request is asynchronous, so its reply arrives after the dates below are set to
            // today and may overwrite the start date.
            ObtenerDatosGenerales();

            var sbg = new ServiciosBusquedaGenerica();

            // Each key press in the client box goes to the generic search over Cliente, keyed on
            // "Clave".
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave", 0, "");

            // Declares the row and list entity types the grid works with; every handler below
            // casts rows to PreAplicacionPago.
            gridDetalle.TipoEntidadCaptura = typeof(PreAplicacionPago);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaPreAplicacionPago);
            gridDetalle.CeldaCheckClic += gridDetalle_CeldaCheckClic;

            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            PaginaBase.OcultarImprimir();
            PaginaBase.Titulo = "";
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;

            txtFechaAplicacion.Fecha = txtFechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;

            btnBuscar.Boton_Click += btnBuscar_Boton_Click;
            chkTodos.Click += chkTodos_Click;
            chkNinguno.Click += chkNinguno_Click;
            btnProcesar.Boton_Click += btnProcesar_Boton_Click;
        }

        /// <summary>
        /// CuentaId and Fecha are overwritten on every selected row, so the last selected row in
        /// grid order supplies the "anterior" account and date.
        /// </summary>
        void btnProcesar_Boton_Click(object sender, EventArgs e)
        {
            var idsSeleccionados = "";
            var fechaAnterior = DateTime.Now;
            var idCuentaAnterior = 0;
            var suma = 0.00M;

            foreach (PreAplicacionPago item in gridDetalle.FuenteDatos)
            {
                if (item.Seleccionado)
                {
                    idCuentaAnterior = item.CuentaId;
                    fechaAnterior = item.Fecha;
                    // Two selected rows with IdPago 5 and 8 and Importe 100.00 and 50.50 give
                    // "5|100.00,8|50.50,". The decimal text follows the current culture.
                    idsSeleccionados += string.Concat(item.IdPago, "|", item.Importe, ",");
                    suma += item.Importe;
                }
            }

            // Drops the trailing comma, so the example becomes "5|100.00,8|50.50".
            if (idsSeleccionados.Length > 0)
                idsSeleccionados = idsSeleccionados.Substring(0, idsSeleccionados.Length - 1);

            if (string.IsNullOrEmpty(idsSeleccionados))
            {
                CajaAlerta.Mostrar("Debe de Seleccionar los Pre-Pagos a procesar.", enumTipoAlerta.Advertencia);
                return;
            }

            // Checks run in this order, and the first failure shows a warning and stops.
            if (cboCuentaFinal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de Seleccionar la Cuenta final donde quedarán los Movimiento.", enumTipoAlerta.Advertencia);
                return;
            }

            if (txtFechaAplicacion.Fecha == null)
            {
                CajaAlerta.Mostrar("Debe de Seleccionar la fecha en que quedará aplicado los movimientos.", enumTipoAlerta.Advertencia);
                return;
            }

            if (cboBancoEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar el banco donde se hará el depósito.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => cboBancoEmpresa.Foco());
                return;
            }

            // Nothing is sent unless the user presses Aceptar; the id list and sum are captured
            // here, while the account and date are read when the user confirms.
            CajaAlerta.Mostrar("¿Está seguro de procesar los pagos Seleccionados?", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
            {
                if (Equals(ss, enumTipoBotonAlerta.Aceptar))
                {
                    Procesar(idsSeleccionados, cboCuentaFinal.SelectedId, idCuentaAnterior, txtFechaAplicacion.Fecha.Value, fechaAnterior, suma);
                }
            });
        }

        void gridDetalle_CeldaCheckClic(object sender, EventArgs e)
        {
            // The sender is an object array whose first element is the zero-based row index.
            // Checkbox names use a one-based row and column 0, so row 0 is "chk_1_0".
            var fila = (int)((object[])sender)[0];

            var check = (CajaCheck)gridDetalle.FindName(string.Format("chk_{0}_{1}", (fila + 1), 0));

            if (check != null)
            {
                // Rows are matched by position, so the grid's display order must match
                // FuenteDatos.
                var row = gridDetalle.FuenteDatos.Cast<object>().ToList()[fila];
                ((PreAplicacionPago)row).Seleccionado = (bool)check.IsChecked;
            }
            ColocarTotales();
        }

        /// <summary>
        /// Makes the two toggles mutually exclusive, then unchecks every row. The loop runs from 1
        /// to match the one-based checkbox names and reads row i - 1. Rows whose checkbox is not
        /// found are left unchanged.
        /// </summary>
        void chkNinguno_Click(object sender, EventArgs e)
        {
            chkTodos.IsChecked = false;
            chkNinguno.IsChecked = true;

            var total = gridDetalle.ObtenerTotalRegistros();
            for (var i = 1; i <= total; i++)
            {
                var check = (CajaCheck)gridDetalle.FindName(string.Format("chk_{0}_{1}", i, 0));

                if (check != null)
                {
                    var row = gridDetalle.FuenteDatos.Cast<object>().ToList()[i - 1];
                    ((PreAplicacionPago)row).Seleccionado = check.IsChecked = false;
                }
            }
            ColocarTotales();
        }

        void chkTodos_Click(object sender, EventArgs e)
        {
            chkTodos.IsChecked = true;
            chkNinguno.IsChecked = false;
            
            var total = gridDetalle.ObtenerTotalRegistros();
            for (var i = 1; i <= total; i++)
            {
                var check = (CajaCheck)gridDetalle.FindName(string.Format("chk_{0}_{1}", i, 0));

                if (check != null)
                {
                    var row = gridDetalle.FuenteDatos.Cast<object>().ToList()[i - 1];
                    ((PreAplicacionPago)row).Seleccionado = check.IsChecked = true;
                }
            }
            ColocarTotales();
        }

        #region Metodos Privados.

        /// <summary>
        /// Dates go as dd-MM-yyyy, the total as a decimal, and the bank is read from the combo when
        /// the request is built.
        /// </summary>
        private void Procesar(string idsProcesar, int idCuentaFinal, int idCuentaAnterior, DateTime fechaAplicacion, DateTime fechaAnterior, decimal total)
        {
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ProcesarPreAplicacionPagos",
                Params = new Dictionary<string, object> { 
                    { "idsProcesar", idsProcesar },
                    { "idCuentaFinal", idCuentaFinal }, 
                    { "idCuentaAnterior", idCuentaAnterior }, 
                    { "fechaAplicacion", fechaAplicacion.ToString("dd-MM-yyyy") }, 
                    { "fechaAnterior", fechaAnterior.ToString("dd-MM-yyyy") }, 
                    { "total", total },
                    { "idBanco", cboBancoEmpresa.SelectedId }},
                AjaxResponse = (s, a) =>
                {
                    // Only the success flag of the ServerResult reply decides which message is
                    // shown.
                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    if (result.success)
                    {
                        // Reloads the pending list, which also refreshes the summary fields,
                        // before the success message. The report viewer opens only after the user
                        // presses Aceptar.
                        ObtenerPreAplicaciones();
                        CajaAlerta.Mostrar("Se procesó satisfactoriamente", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                        {
                            Tools.AbrirVisualizadorReporte(true);
                        });
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Ocurrio un error al procesar", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { });
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Sums Importe over the selected rows only; 1234.5 shows as "1,234.50", with separators
        /// set by the culture. A null source leaves txtTotal unchanged.
        /// </summary>
        private void ColocarTotales()
        {
            if (gridDetalle.FuenteDatos == null)
                return;

            var subTotal = 0.0M;

            foreach (PreAplicacionPago item in gridDetalle.FuenteDatos)
            {
                if (item.Seleccionado)
                    subTotal += item.Importe;
            }

            txtTotal.Text = subTotal.ToString("#,##0.00");
        }

        private void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            ObtenerPreAplicaciones();
        }

        /// <summary>
        /// The start date is required; without it the user is warned, focus returns to the field
        /// and no request is made.
        /// </summary>
        private void ObtenerPreAplicaciones()
        {
            if (string.IsNullOrEmpty(txtFechaInicio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha inicial", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => txtFechaInicio.Foco(150));
                return;
            }
            busy.IsBusy = true;

            var filtrosObject = new List<object> {txtFiltroCliente};

            string filtros, titulos;

            // Turns the client filter control into the filter string sent as filtroClientes; the
            // titles output is not sent.
            var srv = new ServiciosImpresionGenerica();
            srv.ObtenerFiltros(out filtros, out titulos, "rptDiarioVentas", "", "", filtrosObject, true);           

            new AjaxRequest
            {
                // Dates are sent as yyyyMMdd.
                Uri = "CuentasPorCobrar/ObtenerPagosPreAplicadosPendientes",
                Params = new Dictionary<string, object>
                                     {{"fechaInicio", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")},
                                         {"fechaFin", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")},
                                         {"filtroClientes", filtros }},
                AjaxResponse =
                    (s, a) =>
                        {
                            busy.IsBusy = false;
                            var result =
                                (ListaPreAplicacionPago)
                                JsonManager.ConvertJsonToObject(typeof(ListaPreAplicacionPago), a.Result);
                            // The reply replaces the grid contents. The total is recomputed from
                            // the new rows' flags, and the toggles reset to Ninguno.
                            gridDetalle.FuenteDatos = result;
                            ColocarTotales();
                            chkNinguno.IsChecked = true;
                            chkTodos.IsChecked = false;

                            // Refreshes the summary so it reflects the state after the reload,
                            // including after a Procesar.
                            ObtenerDatosGenerales();
                        }
            }.Request();            
        }

        /// <summary>
        /// The reply is pipe-separated text read as old date, new date, pre-applied total and
        /// processed total, so it must hold at least four fields.
        /// </summary>
        private void ObtenerDatosGenerales()
        {
            busy.IsBusy = true;

            new AjaxRequest
                {
                    Uri = "CuentasPorCobrar/ObtenerDatosPreAplicacion",
                    AjaxResponse = (s, a) =>
                        {
                            busy.IsBusy = false;
                            var datos = a.Result.Split("|".ToCharArray());

                            txtFechaVieja.Text = datos[0];
                            txtFechaNueva.Text = datos[1];
                            txtTotalPreaplicacion.Text = datos[2];
                            txtTotalProcesado.Text = datos[3];

                            // "N/A" marks a missing old date; any other value becomes the search
                            // start date, so the next Buscar begins there.
                            if (datos[0] != "N/A")
                            {
                                txtFechaInicio.Text = datos[0];
                            }

                            txtFechaInicio.Foco();
                        }
                }.Request();
        }

        #endregion
    }
}
