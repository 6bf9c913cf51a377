/*
 * Lets the user choose which customer advance payments (anticipos) to apply against an amount, and
 * returns the chosen rows to whoever opened the popup. The constructor stores the amount,
 * customer, company, sale id and currency, and wires the grid, the amount box and both buttons. On
 * load with a sale id of zero, it fetches advance balances and converts some to the popup's
 * currency. ActualizarAplicar then spreads the amount across the rows, and the summary labels
 * update. Checkbox clicks and leaving the amount box redistribute it. Every button path raises
 * CerroVentana: the rows with a positive amount on confirmation, null otherwise.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using Microsoft.CSharp.RuntimeBinder;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupRelacionarAnticipos : Popup
    {
        private int _idCliente;
        private int _idEmpresa;
        /// <summary>
        /// Fixed at construction; the "Diferencia a pagar" label always subtracts from this value,
        /// even after the user edits txtAplicar.
        /// </summary>
        private decimal _totalFactura;
        private int _tipoMoneda = 1;
        public event System.EventHandler CerroVentana;
        /// <summary>
        /// Only compared with zero on load; any other value leaves the grid unfilled.
        /// </summary>
        private long _idVenta;

        public PopupRelacionarAnticipos(decimal aplicar, int idCliente, int idEmpresa, long idVenta, int idTipoMoneda)
        {
            InitializeComponent();
            _idCliente = idCliente;
            _idEmpresa = idEmpresa;
            // The editable amount text; ActualizarAplicar and the checkbox handler parse it
            // instead of reading _totalFactura.
            txtAplicar.Text = aplicar.ToString();
            _totalFactura = aplicar;
            _idVenta = idVenta;
            _tipoMoneda = idTipoMoneda;

            gridAnticipos.TipoEntidadCaptura = typeof(AnticiposConSaldo);
            gridAnticipos.TipoEntidadCapturaLista = typeof(ListaAnticiposConSaldo);
            gridAnticipos.CeldaCheckClic += new System.EventHandler(gridAnticipos_CeldaCheckClic);
            Loaded += new RoutedEventHandler(PopupRelacionarAnticipos_Loaded);
            // Leaving the box reruns the distribution from scratch, discarding any manual checkbox
            // choices.
            txtAplicar.LostFocus += new RoutedEventHandler((s, a) =>
                {
                    gridAnticipos.FuenteDatos = ActualizarAplicar(gridAnticipos.ObtenerListaDatos());
                });
            btnCancelar.Boton_Click += new System.EventHandler((s, a) =>
              {
                  // Cancel reports null as the sender, meaning nothing is applied.
                  CerroVentana(null, new System.EventArgs());
                  this.Close();
              });
            btnAceptar.Boton_Click += new System.EventHandler(btnAceptar_Boton_Click);
        }

        /// <summary>
        /// The grid passes an object array as the sender, with the checkbox at index 2 and the row
        /// entity at index 3. The total is taken before the row changes. Example: amount 1,000
        /// fully covered by rows of 600 and 400; checking a third row trips the warning and resets
        /// it. Unchecking the 400 row drops the total to 600, and rechecking it with 700 available
        /// assigns 1,000 − 600 = 400.
        /// </summary>
        private void gridAnticipos_CeldaCheckClic(object sender, System.EventArgs e)
        {
            var check = (CajaCheck)((object[])sender)[2];
            var separoActual = (AnticiposConSaldo)((object[])sender)[3];
            ListaAnticiposConSaldo lista = gridAnticipos.ObtenerListaDatos();
            decimal total = lista.Sum(P => P.ImporteAplicar);
            // Thousands separators are stripped before parsing; the limit only blocks checking,
            // never unchecking.
            if (total >= decimal.Parse(txtAplicar.Text.Replace(",", "")) && check.IsChecked == true)
            {
                separoActual.Seleccionado = false;
                separoActual.ImporteAplicar = 0;
                CajaAlerta.Mostrar("Ya superó el importe a aplicar",
                               enumTipoAlerta.Warning,
                               enumTipoSecuenciaBotones.Aceptar);
            }
            else
            {
                separoActual.Seleccionado = (check.IsChecked == true);
                decimal diferencia = decimal.Parse(txtAplicar.Text.Replace(",", "")) - total;
                // The row takes the remaining difference, capped at its own available balance.
                if (separoActual.DisponibleAnticipo >= diferencia)
                {
                    separoActual.ImporteAplicar = diferencia;
                }
                else
                {
                    separoActual.ImporteAplicar = separoActual.DisponibleAnticipo;
                }

                if (separoActual.Seleccionado == false)
                {
                    separoActual.ImporteAplicar = 0;
                }
                total = lista.Sum(P => P.ImporteAplicar);
                lblAnticipo.Text = "Importe a utilizar de anticipo: " + total.ToString("#,##0.00");
                lblPagar.Text = "Diferencia a pagar: " + (_totalFactura - total).ToString("#,##0.00");
            }

            // Reassigning the data source redraws the grid with the edited entities.
            gridAnticipos.FuenteDatos = lista;
        }

        private void btnAceptar_Boton_Click(object sender, System.EventArgs e)
        {
            CajaAlerta.Mostrar("¿Esta seguro de aplicar anticipo?",
                               enumTipoAlerta.Question,
                               enumTipoSecuenciaBotones.AceptarCancelar,
                               new System.EventHandler((ss, aa) =>
                           {
                               // The alert callback receives the pressed button as its sender.
                               if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                               {
                                   // The sender carries the rows to apply; subscribers must cast
                                   // it.
                                   CerroVentana(ObtenerAnticiposAplicar(), new System.EventArgs());
                                   this.Close();
                               }
                               else
                               {
                                   CerroVentana(null, new System.EventArgs());
                                   this.Close();
                               }
                           }));
        }

        private void PopupRelacionarAnticipos_Loaded(object sender, RoutedEventArgs e)
        {
            if (_idVenta == 0)
            {
                ObtenerSaldosAnticipos();
            }
        }

        private void ObtenerSaldosAnticipos()
        {
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerAnticiposPorAplicar",
                Params = new System.Collections.Generic.Dictionary<string, object>
                            {
                                {"idCliente", _idCliente},
                                {"idEmpresa", _idEmpresa}
                            },
                AjaxResponse = (s, a) =>
                {
                    var listaAnticipos = (ListaAnticiposConSaldo)JsonManager.ConvertJsonToObject(
                        typeof(ListaAnticiposConSaldo), a.Result);

                    foreach (var item in listaAnticipos)
                    {
                        // Only when the popup uses currency 1 and the advance does not: both
                        // amounts are multiplied by the exchange rate, then rounded to two
                        // decimals through a format-and-parse round trip. For example, 100 ×
                        // 17.1234 gives 1712.34.
                        if (_tipoMoneda == 1 && item.TipoMoneda != 1)
                        {
                            item.Total = Decimal.Parse((item.Total * item.TipoCambio).ToString("0.00"));
                            item.DisponibleAnticipo = Decimal.Parse((item.DisponibleAnticipo * item.TipoCambio).ToString("0.00"));
                        }
                    }

                    // With no advances, the user is warned and the popup closes with a null
                    // result.
                    if (listaAnticipos.Count == 0)
                    {
                        CajaAlerta.Mostrar("No hay anticipos disponibles para el cliente.",
                               enumTipoAlerta.Warning,
                               enumTipoSecuenciaBotones.Aceptar,
                               new System.EventHandler((ss, aa) =>
                                                           {
                                                               this.Close();
                                                               CerroVentana(null, new System.EventArgs());
                                                           }));
                        return;
                    }
                    // Initial automatic distribution, before the grid is shown.
                    listaAnticipos = ActualizarAplicar(listaAnticipos);
                    gridAnticipos.FuenteDatos = listaAnticipos;
                    busy.IsBusy = false;
                    btnAceptar.Foco(50);
                }
            }.Request();
        }

        private ListaAnticiposConSaldo ObtenerAnticiposAplicar()
        {
            // Returns rows with a positive amount, whether or not they are marked Seleccionado.
            ListaAnticiposConSaldo origen = gridAnticipos.ObtenerListaDatos();
            ListaAnticiposConSaldo retorno = new ListaAnticiposConSaldo();
            foreach (var item in origen)
            {
                if (item.ImporteAplicar > 0)
                {
                    retorno.Add(item);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Clears every row, then fills them greedily in list order until the amount runs out.
        /// Example: amount 1,000 and balances 300, 500 and 800 give 300, 500 and 200, then the loop
        /// stops. An empty box counts as zero, and a zero or negative amount leaves every row
        /// cleared.
        /// </summary>
        private ListaAnticiposConSaldo ActualizarAplicar(ListaAnticiposConSaldo lista)
        {
            decimal aplicar = decimal.Parse(txtAplicar.Text == "" ? "0" : txtAplicar.Text);
            decimal restante = aplicar;
            foreach (var item in lista)
            {
                item.ImporteAplicar = 0;
                item.Seleccionado = false;
            }
            if (restante > 0)
            {
                foreach (var item in lista)
                {
                    // A row able to cover the whole remainder takes it and ends the loop.
                    if (item.DisponibleAnticipo >= restante)
                    {
                        item.ImporteAplicar = restante;
                        item.Seleccionado = true;
                        break;
                    }
                    if (item.DisponibleAnticipo < restante)
                    {
                        item.ImporteAplicar = item.DisponibleAnticipo;
                        item.Seleccionado = true;
                        restante -= item.DisponibleAnticipo;
                    }
                    if (restante == 0)
                    {
                        break;
                    }
                }
            }
            // The labels show the summed amounts and what is left against the original total.
            decimal total = lista.Sum(P => P.ImporteAplicar);
            lblAnticipo.Text = "Importe a utilizar de anticipo: " + total.ToString("#,##0.00");
            lblPagar.Text = "Diferencia a pagar: " + (_totalFactura - total).ToString("#,##0.00");
            return lista;
        }

    }
}
