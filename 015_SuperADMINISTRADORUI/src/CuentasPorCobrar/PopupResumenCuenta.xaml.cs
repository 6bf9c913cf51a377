/*
 * Shows a per-account summary of receivable movement lines that have a non-zero Importe, grouped
 * by account key, plus a grand total. The constructor stores a filtered, key-sorted query over the
 * received lines. The Loaded event then asks the server for the account catalogue. When it
 * answers, the callback builds the grouped rows, binds them to the grid and writes the total. The
 * grouping depends on the query's ordering, so the two parts must stay in step.
 */
using System;
using System.Collections;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupResumenCuenta : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Deferred LINQ query. It is enumerated only when the server response arrives, so it
        /// reflects the contents of the source list at that moment, not at construction.
        /// </summary>
        private IEnumerable Elementos;

        public PopupResumenCuenta(ListaMovimientoCXCDetalle itemsGrid)
        {
            InitializeComponent();

            // Lines with Importe 0 are dropped here. Sorting by CXC.Clave places lines of the same
            // account next to each other, which the grouping loop in ObtenerCuentas relies on.
            var query = from f in itemsGrid
                        where f.Importe != 0
                        orderby f.CXC.Clave
                        select f;

            Elementos = query;

            Loaded += new System.Windows.RoutedEventHandler(PopupResumenCuenta_Loaded);
            btnProceder.Boton_Click += new System.EventHandler(btnProceder_Boton_Click);
        }

        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PopupResumenCuenta_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ObtenerCuentas();
        }

        /// <summary>
        /// Runs asynchronously. Grid, total and selection are all filled inside the response
        /// callback, after the server returns the account list.
        /// </summary>
        private void ObtenerCuentas()
        {
            AjaxRequest _ajax = new AjaxRequest { Uri = "CuentasPorCobrar/ObtenerCuentas" };
            _ajax.AjaxResponse = new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
            {
                ServerResult mensaje_error = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                // The ServerResult message carries the account list as JSON. Backslashes are
                // doubled first, and only then are the "/Date" and ")/" markers escaped, so that
                // date values become "\/Date(...)\/" for the deserializer and the added
                // backslashes are not doubled again.
                IList<CuentaDeCuentaPorCobrar> _Lista = (IList<CuentaDeCuentaPorCobrar>)JsonManager.ConvertJsonToObject(typeof(IList<CuentaDeCuentaPorCobrar>), mensaje_error.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));
                int i = 0;
                decimal _totalGeneral = 0;
                CuentaDeCuentaPorCobrar _cuenta = new CuentaDeCuentaPorCobrar();

                if (Elementos != null)
                {                   
                    IList<ResumenCuenta> _Elementos = new List<ResumenCuenta>();    
                    IList<MovimientoCXCDetalle> _itemsAgrupados = new List<MovimientoCXCDetalle>();

                    // Enumerates the deferred query, so filtering and sorting happen here.
                    _itemsAgrupados = Elementos.Cast<MovimientoCXCDetalle>().ToList();

                    for (i = 0; i < _itemsAgrupados.Count; i++)
                    {
                        _totalGeneral += _itemsAgrupados[i].Importe;
                        ResumenCuenta _Item = new ResumenCuenta();
                        _Item.Id = _itemsAgrupados[i].Id;
                        _Item.Cuenta = _itemsAgrupados[i].CXC.Clave;
                        // Looks up the account whose Id matches the line's CXC.Id, so its Nombre
                        // can serve as the row description.
                        for (int j = 0; j < _Lista.Count; j++)
                        {
                            if (_itemsAgrupados[i].CXC.Id == _Lista[j].Id)
                            {
                                _cuenta = _Lista[j];
                                break;
                            }
                        }
                        _Item.Descripcion = _cuenta.Nombre;
                        _Item.Importe = _itemsAgrupados[i].Importe;

                        // Consecutive-run grouping. A new row starts whenever the key differs from
                        // the last row's; otherwise the last row's count and amount grow. For
                        // example, sorted keys A(10), A(5), B(3) give rows A with 2 records and
                        // 15, and B with 1 record and 3. The grand total is 18.
                        if (_Elementos.Count > 0)
                        {
                            if (_Elementos[_Elementos.Count - 1].Cuenta != _itemsAgrupados[i].CXC.Clave)
                            {
                                _Item.Registros = 1;
                                _Elementos.Add(_Item);
                            }
                            else
                            {
                                // A merged line only adds its count and amount. The row keeps the
                                // Id and Descripcion of the first line of its group.
                                _Elementos[_Elementos.Count - 1].Registros = _Elementos[_Elementos.Count - 1].Registros + 1;
                                _Elementos[_Elementos.Count - 1].Importe += _itemsAgrupados[i].Importe;
                            }
                        }
                        else
                        {
                            _Item.Registros = 1;
                            _Elementos.Add(_Item);
                        }
                    }
                    
                    gridResumenCuenta.FuenteDatos = _Elementos;

                    if (_Elementos.Count > 0)
                    {
                        gridResumenCuenta.SeleccionarRenglon(1);
                    }

                    // The total covers every non-zero line. For example, 1234.5 is shown as
                    // "1,234.50".
                    txtTotalGenCuenta.Text = _totalGeneral.ToString("#,#0.00");
                }
            });
            _ajax.Request();
        }
    }
}
