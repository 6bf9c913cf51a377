/*
 * Shows sales by payment method for one company, branch, cashier and date, in a detail grid and a
 * totals grid, with a print button. All three uses call the same endpoint and differ only in the
 * esTotales and esReporte flags. On load, the detail is fetched first and the totals are requested
 * only from its callback, so the two requests run one after the other. While drawing, the detail
 * grid blanks a payment method that repeats the row above, so each method's name appears once, in
 * bold, at the start of its group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupCorteCajaFormasPago :  Popup
    {
        private int _idEmpresa = 0;
        private int _idSucursal = 0;
        private int _idCajero = 0;
        private DateTime _fecha;

        public PopupCorteCajaFormasPago(int idEmpresa, int idSucursal,DateTime fecha,int idCajero)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _fecha = fecha;
            _idCajero = idCajero;

            Loaded += PopupCorteCajaFormasPago_Loaded;
        }

        /// <summary>
        /// Holds the payment method of the last drawn row for the grouping effect. It depends on
        /// column 0 being drawn row by row in data order.
        /// </summary>
        private string ultimaForrma = "";

        private void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {
            // The grid passes an object array as sender: index 0 is the row count, 1 the column, 3
            // the cell's TextBlock and 4 the row's record.
            int cantidadFilas = (int)((object[])sender)[0];
            int columna = (int)((object[])sender)[1];
            VentaAgrupada registroFila = (VentaAgrupada)((object[])sender)[4];

            if (columna == 0 && registroFila != null)
            {
                TextBlock textBlock = (TextBlock)((object[])sender)[3];
                // The weight is reset first so that a repeated row does not keep bold from an
                // earlier draw.
                textBlock.FontWeight = FontWeights.Normal;


                // Example: rows Efectivo, Efectivo, Tarjeta show "Efectivo" in bold, then a blank,
                // then "Tarjeta" in bold.
                if (registroFila.FormaPago == ultimaForrma)
                {
                    textBlock.Text = "";
                }
                else
                {
                    textBlock.FontWeight = FontWeights.Bold;
                }

                ultimaForrma = registroFila.FormaPago;

            }
        }     

        private void PopupCorteCajaFormasPago_Loaded(object sender, RoutedEventArgs e)
        {
            gridDetalle.TipoEntidadCaptura = typeof(VentaAgrupada);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaVentaAgrupada);

            btnAceptar.Boton_Click += delegate
            {
                Close();
            };


            gridTotales.TipoEntidadCaptura = typeof(VentaAgrupada);
            gridTotales.TipoEntidadCapturaLista = typeof(ListaVentaAgrupada);

            
            gridDetalle.AntesDibujarCelda += gridDetalle_AntesDibujarCelda;


            // This local flag is captured by the click handler, so further clicks are ignored
            // until the report request returns and the viewer opens.
            var imprimiendo = false;
            btnImprime.Boton_Click += delegate
            {
                if (imprimiendo) return;

                imprimiendo = true;
                // With esReporte true the reply fills neither grid, and the callback only opens
                // the report viewer.
                ObtenerDatos(false,true, delegate
                {
                    imprimiendo = false;

                    Tools.AbrirVisualizadorReporte();
                });
            };

           

            // The totals request starts only after the detail reply has arrived.
            ObtenerDatos(false, false, delegate
            {
                ObtenerDatos(true, false, null);
            });
        }


       
        /// <summary>
        /// Both flags default to false, so a call without arguments loads the detail grid.
        /// </summary>
        private void ObtenerDatos(bool esTotales = false,bool esReporte = false,EventHandler cb = null)
        {
            busy.IsBusy = true;


            // The date is sent as eight digits, year, month and day, with no separators, and the
            // time part is dropped.
            var request = new AjaxRequest
            {
                Uri = "Ventas/ObtenerVentasFormasPago",
                Params = new Dictionary<string, object>
                {
                    {"idEmpresa", _idEmpresa},
                    {"idSucursal", _idSucursal},


                    {"fecha",_fecha.ToString("yyyyMMdd")},
                    {"idCajero", _idCajero},

                    

                    {"esTotales", esTotales},
                    {"esReporte", esReporte}


                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;

                    // Report requests skip parsing and go straight to the callback.
                    if (!esReporte)
                    {
                        #region Ok
                        var resultado = (ListaVentaAgrupada)JsonManager.ConvertJsonToObject(typeof(ListaVentaAgrupada), a.Result);


                        if (esTotales == false)
                        {
                            gridDetalle.FuenteDatos = resultado;
                        }
                        else
                        {
                            gridTotales.FuenteDatos = resultado;
                            // The grand total is summed on the client. For example, totals of 1000
                            // and 234.5 give "Gran total: 1,234.50", using the current culture's
                            // separators.
                            lblTotal.Text = "Gran total: " + resultado.Sum(P => P.Total).ToString("#,##0.00");
                        }
#endregion
                    }

                    

                    // The callback runs after the grid update, which is how the load chains the
                    // totals and the print path opens the viewer.
                    if (cb != null)
                        cb(null, new EventArgs());
                }

            };

            request.Request();
        }
    }
}
