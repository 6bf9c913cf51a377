/*
 * Shows a list of sales commissions in an editable grid, lets the user mark which ones to pay and
 * adjust the amount to pay, and sends the marked rows to the server. The constructor configures
 * the grid and wires the events, and Loaded sets each amount to pay from its commission and binds
 * the list. SumarTotales recomputes three footer totals after edits and check changes.
 * MetodoGenerar turns the marked rows into JSON, Base64-encodes it and posts it, then closes the
 * popup once the server reports success and the user accepts the alert.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;


using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

using SuperADMINISTRADOR.UI.Core;

using System.Linq;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{
    public partial class ComisionesVentasGenerar : Popup
    {
        /// <summary>
        /// List supplied by the caller and bound to the grid on load, so changes made here to
        /// ImportePagar and SeleccionadoGrid land on the caller's own objects.
        /// </summary>
        ListaComisionVenta _comisiones;

        public ComisionesVentasGenerar(ListaComisionVenta comisiones)
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ComisionesVentasGenerar_Loaded);

            _comisiones = comisiones;

            // _columnaInicial is a field initializer, so it already holds 9 when the constructor
            // body runs.
            gridComisiones.IndiceColumnaPrimerEditor = _columnaInicial;
            gridComisiones.TipoEntidadCaptura = typeof(ComisionVenta);
            gridComisiones.TipoEntidadCapturaLista = typeof(ListaComisionVenta);
            gridComisiones.InicioEdicion += (s, a) =>
            {
                SumarTotales();
                ((CajaTexto)gridComisiones.ObtenerControlColumna(_columnaInicial)).Foco(100);
            };
            gridComisiones.FinEdicionCelda += (s, a) =>
            {
                SumarTotales();
            };
            // Finishing a row marks it as selected, so any row the user edits is included when the
            // commissions are generated.
            gridComisiones.FinEdicionRenglon += (s, a) =>
            {
                ((ComisionVenta)gridComisiones.ItemSeleccionado).SeleccionadoGrid = true;
                Tools.TimerUnaSolaVez(100, (ss, aa) =>
                {
                    SumarTotales();
                });
            };
            gridComisiones.ProponerUltimoRenglon = false;
            gridComisiones.AgregaRenglonAutomatico = false;

            chkTodos.Click += (s, a) =>
            {
                MetodoChecks(true);
            };
            chkNinguno.Click += (s, a) =>
            {
                MetodoChecks(false);
            };
            btn_aceptar.Boton_Click += (s, a) =>
            {
                MetodoGenerar();
            };
            btn_cancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
        }

        void ComisionesVentasGenerar_Loaded(object sender, RoutedEventArgs e)
        {
            // Every amount to pay starts equal to its full commission, and the user can then edit
            // it in the grid.
            foreach (var item in _comisiones)
            {
                item.ImportePagar = item.Comision;
            }
            gridComisiones.FuenteDatos = _comisiones;
            SumarTotales();
        }

        void MetodoGenerar()
        {
            // Only rows flagged SeleccionadoGrid are sent. The JSON is built before the count
            // check, even when no row is selected.
            List<ComisionVenta> comisiones = ((ListaComisionVenta)gridComisiones.ObtenerListaDatos()).Where(f => f.SeleccionadoGrid).ToList();
            string json = JsonManager.ConvertObjectToJSON(comisiones);

            if (comisiones.Count > 0)
            {
                busy_comisiones.IsBusy = true;

                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Ventas/GenerarComisionesVentas";
                // The JSON is Base64-encoded and sent as the single "comisiones" parameter.
                ajax.Params = new Dictionary<string, object>() { { "comisiones", Security.Base64Encode(json) } };
                ajax.AjaxResponseError += (s, a) =>
                {

                };
                ajax.AjaxResponse += (s, a) =>
                {
                    busy_comisiones.IsBusy = false;

                    ServerResult sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // The server's message is shown whatever the outcome, and the popup closes
                    // only when success is true, after the user presses Accept.
                    CajaAlerta.Mostrar(sr.message, enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        if (sr.success)
                        {
                            this.Close();
                        }
                    });
                };
                ajax.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar al menos una Comisión a generar", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    gridComisiones.Foco(100);
                });
            }
        }

        /// <summary>
        /// The two checkboxes stay opposite, one set and the other cleared, and every row's flag is
        /// overwritten to match.
        /// </summary>
        void MetodoChecks(bool todos)
        {
            chkTodos.IsChecked = todos;
            chkNinguno.IsChecked = !todos;

            foreach (ComisionVenta item in (ListaComisionVenta)gridComisiones.ObtenerListaDatos())
            {
                item.SeleccionadoGrid = todos;
            }
            SumarTotales();
            gridComisiones.IniciarGrid(false, false, null, false);
        }

        void SumarTotales()
        {
            // Example: with ImportePagar values of 100 and 50 where only the first row is
            // selected, the amount to pay shows 150.00 and the selected amount shows 100.00.
            lblTotalComision.Text = ((ListaComisionVenta)gridComisiones.ObtenerListaDatos()).Select(f => f.Comision).Sum().ToString("#,##0.00");
            lblTotalPagar.Text = ((ListaComisionVenta)gridComisiones.ObtenerListaDatos()).Select(f => f.ImportePagar).Sum().ToString("#,##0.00");
            lblTotalSeleccionadoPagar.Text = ((ListaComisionVenta)gridComisiones.ObtenerListaDatos()).Where(f => f.SeleccionadoGrid).Select(f => f.ImportePagar).Sum().ToString("#,##0.00");
        }

        int _columnaInicial = 9;
    }
}
