/*
 * Summarizes treasury movement detail lines by account in a popup. The constructor keeps only
 * lines with a non-zero amount, ordered by renderCuentaTesoreria. On load, it asks the server for
 * the account catalog and takes account names from it. It then folds each run of consecutive lines
 * sharing an account key into one row with a line count and summed amount, and shows the grand
 * total of all kept lines. The proceed button only closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupResumenCuenta : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Holds the filtered, ordered sequence built in the constructor; the Loaded handler reads
        /// it as MovimientoTesoreriaDetalle items.
        /// </summary>
        System.Collections.IEnumerable Elementos;

        public PopupResumenCuenta(ListaMovimientoTesoreriaDetalle itemsGrid)            
        {
            // Required to initialize variables
            InitializeComponent();
            
            // Where and OrderBy are deferred, so the filter and sort run when the Loaded handler
            // enumerates this sequence, not here.
            IOrderedEnumerable<MovimientoTesoreriaDetalle> items = itemsGrid.Where(f => f.Importe != 0).OrderBy(f => f.renderCuentaTesoreria);
            Elementos = items;

            this.Loaded += new RoutedEventHandler(PopupResumenCuenta_Loaded);
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
        }

        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void PopupResumenCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/ObtenerCuentas",
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The server's message field carries the account list as Base64-encoded JSON,
                    // so it is decoded before being parsed.
                    IList<CuentaDeCuentaPorPagar> cuentas = (IList<CuentaDeCuentaPorPagar>)JsonManager.ConvertJsonToObject(typeof(IList<CuentaDeCuentaPorPagar>), VelleLio.Silverlight.Base.Security.Base64Decode(result.message));

                    int i = 0;
                    decimal importeTotal = 0;
                    // Created once and reused across lines: if a line's CT.Id matches no catalog
                    // entry, its Descripcion takes the Nombre of the last matched account, or this
                    // empty instance's Nombre if none has matched yet.
                    CuentaDeCuentaPorPagar cuenta =  new CuentaDeCuentaPorPagar();
                    if (Elementos != null)
                    {
                        IList<ResumenCuenta> rescuentas = new List<ResumenCuenta>();
                        IList<MovimientoTesoreriaDetalle> elemntos = new List<MovimientoTesoreriaDetalle>();
                        elemntos =  Elementos.Cast<MovimientoTesoreriaDetalle>().ToList();
                        for (i = 0; i < elemntos.Count; i++)
                        {
                            importeTotal += elemntos[i].Importe;
                            ResumenCuenta item = new ResumenCuenta(){
                                                    Id = elemntos[i].Id,
                                                    Cuenta = elemntos[i].CT.Clave,
                                                    Importe = elemntos[i].Importe
                                                   };

                            // Linear search of the catalog; the first account whose Id equals the
                            // line's CT.Id wins.
                            for (var j = 0; j < cuentas.Count; j++)
                            {
                                if (elemntos[i].CT.Id == cuentas[j].Id)
                                {
                                    cuenta = cuentas[j];
                                    break;
                                }
                            }
                            item.Descripcion = cuenta.Nombre;

                            if (rescuentas.Count > 0)
                            {
                                // Only the last row is compared, so merging depends on the sort
                                // order: keys A, A, B give rows A (2 lines) and B (1), while A, B,
                                // A give three rows. A merged row keeps the Id and Descripcion of
                                // its first line.
                                if (rescuentas[rescuentas.Count - 1].Cuenta != elemntos[i].CT.Clave)
                                {
                                    item.Registros = 1;
                                    rescuentas.Add(item);
                                }
                                else
                                {
                                    rescuentas[rescuentas.Count - 1].Registros += 1;
                                    rescuentas[rescuentas.Count - 1].Importe += elemntos[i].Importe;
                                }
                            }
                            else
                            {
                                item.Registros = 1;
                                rescuentas.Add(item);
                            }
                        }

                        this.gridResumenCuenta.FuenteDatos = rescuentas;
                        // The format gives two integer digits minimum and group separators: 1234.5
                        // shows as 1,234.50 and 5 as 05.00.
                        this.txtTotalGenCuenta.Text = importeTotal.ToString("#,#00.00");
                    }
                }
            }.Request(null);
        }
    }

    /// <summary>
    /// Row shown in the summary grid; Registros counts the merged detail lines and Importe is their
    /// summed amount.
    /// </summary>
    class ResumenCuenta
    {
        public int Id { get; set; }
        public string Cuenta { get; set; }
        public string Descripcion { get; set; }
        public int Registros { get; set; }
        public decimal Importe { get; set; }
    }
}
