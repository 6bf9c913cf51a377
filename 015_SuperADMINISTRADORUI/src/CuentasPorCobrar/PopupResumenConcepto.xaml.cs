/*
 * Summarizes receivable movement detail rows by concept in a popup. The constructor keeps only
 * rows with a nonzero amount, sorted by concept key. When the popup loads, it asks the server for
 * the concept catalog. The response callback then merges rows into entries (key above 100) or
 * exits (key 100 or below), fills both grids and the three totals, and calls Foco on the proceed
 * button. Pressing that button only closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Linq;
using System.Collections;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupResumenConcepto : Popup
    {
       
        /// <summary>
        /// Holds a LINQ query, not a materialized list; it is enumerated only when the response
        /// callback calls Cast and ToList.
        /// </summary>
        private IEnumerable Elementos;

        public PopupResumenConcepto(Core.ListaMovimientoCXCDetalle itemsGrid)
        {
            InitializeComponent();
            // The sort by Clave is what makes the later grouping correct, because a row is merged
            // only into the last summary entry, so equal keys must be adjacent. For keys 105, 20,
            // 105 sorted to 20, 105, 105, exits get one entry and entries get one entry with
            // Registros 2.
            Elementos = itemsGrid.Where(f=>f.Importe!=0).OrderBy(f=>f.ConceptoCargoAbonoCXC.Clave);
            // The catalog request is sent from Loaded, so the callback writes to grids and text
            // blocks that InitializeComponent has already created.
            this.Loaded+=PopupResumenConcepto_Loaded;
            this.btnProceder.Boton_Click+=btnProceder_Boton_Click;

        }

        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void PopupResumenConcepto_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerConceptos();
        }

        private void ObtenerConceptos(){

              AjaxRequest request = new AjaxRequest();
               request.Uri = "CuentasPorCobrar/ObtenerConceptosCXC";
               request.AjaxResponse = (s, a) =>
               {
                   // The server wraps its payload in a ServerResult, and the concept list arrives
                   // as a JSON string inside its message field.
                   var res = (Core.ServerResult)JsonManager.ConvertJsonToObject(typeof(Core.ServerResult), a.Result);

                   // Backslashes are doubled and each /Date(...)/ marker becomes \/Date(...)\/
                   // before the list is deserialized, for example /Date(123)/ turns into
                   // \/Date(123)\/.
                   IList<Core.ConceptoCargoAbonoCuentaPorCobrar> listaConceptosCXC = (IList<Core.ConceptoCargoAbonoCuentaPorCobrar>)JsonManager.ConvertJsonToObject(typeof(IList<Core.ConceptoCargoAbonoCuentaPorCobrar>), res.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));

                   int i = 0;
                   decimal Tentrada = 0;
                   decimal Tsalida = 0;
                   decimal TtotalConceptos = 0;
                   // Shared across every row, so a row whose concept Id has no match in the
                   // catalog keeps the name found for an earlier row, or the Nombre of this new
                   // object if nothing matched yet.
                   Core.ConceptoCargoAbonoCuentaPorCobrar conceptos = new Core.ConceptoCargoAbonoCuentaPorCobrar();
                   // When this test fails, the grids and totals are left as they were.
                   if (Elementos!=null)
                   {

                       IList<ResumenConcepto> entradas = new List<ResumenConcepto>();
                       IList<ResumenConcepto> salidas = new List<ResumenConcepto>();

                       IList<Core.MovimientoCXCDetalle> rows = new List<Core.MovimientoCXCDetalle>();
                       rows = Elementos.Cast<Core.MovimientoCXCDetalle>().ToList();
                       for (i = 0; i < rows.Count; i++)
                       {

                           // The boundary is exclusive: key 101 counts as an entry, key 100 as an
                           // exit.
                           if (rows[i].ConceptoCargoAbonoCXC.Clave > 100)
                           {
                               Tentrada += (decimal)rows[i].Importe;
                               ResumenConcepto resumen = new ResumenConcepto();
                               resumen.Id = rows[i].Id;
                               resumen.ConceptoClave = rows[i].ConceptoCargoAbonoCXC.Clave;
                               // Matches the catalog by concept Id, not by Clave, and stops at the
                               // first hit.
                               for (var y = 0; y < listaConceptosCXC.Count; y++)
                               {
                                   if (rows[i].ConceptoCargoAbonoCXC.Id == listaConceptosCXC[y].Id)
                                   {
                                       conceptos = listaConceptosCXC[y];
                                       break;
                                   }
                               }
                               resumen.Descripcion = conceptos.Nombre;
                               resumen.Importe = rows[i].Importe;
                               if (entradas.Count > 0)
                               {

                                   // A different key from the last summary starts a new group with
                                   // Registros 1.
                                   if (entradas[entradas.Count - 1].ConceptoClave != (rows[i].ConceptoCargoAbonoCXC.Clave))
                                   {
                                       resumen.Registros = 1;
                                       entradas.Add(resumen);
                                   }
                                   else
                                   {
                                       // When the row is merged, the resumen built for it is
                                       // discarded, so the group keeps the Id and description of
                                       // its first row.
                                       entradas[entradas.Count - 1].Registros += 1;
                                       entradas[entradas.Count - 1].Importe += rows[i].Importe;
                                   }
                               }
                               else
                               {
                                    resumen.Registros = 1;
                                   entradas.Add(resumen);
                               }

                           }
                           else
                           {

                               // Exits add to their own total with the same sign as stored; no
                               // negation happens here.
                               Tsalida += (decimal)rows[i].Importe;
                               ResumenConcepto resumen = new ResumenConcepto();
                               resumen.Id = rows[i].Id;
                               resumen.ConceptoClave = rows[i].ConceptoCargoAbonoCXC.Clave;
                               for (var y = 0; y < listaConceptosCXC.Count; y++)
                               {
                                   if (rows[i].ConceptoCargoAbonoCXC.Id == listaConceptosCXC[y].Id)
                                   {
                                       conceptos = listaConceptosCXC[y];
                                       break;
                                   }
                               }
                               resumen.Descripcion = conceptos.Nombre;
                               resumen.Importe = rows[i].Importe;
                               if (salidas.Count > 0)
                               {

                                   // Same adjacency rule as entries, relying on the sort by Clave.
                                   if (salidas[salidas.Count - 1].ConceptoClave != (rows[i].ConceptoCargoAbonoCXC.Clave))
                                   {
                                       resumen.Registros = 1;
                                       salidas.Add(resumen);
                                   }
                                   else
                                   {
                                       salidas[salidas.Count - 1].Registros += 1;
                                       salidas[salidas.Count - 1].Importe += rows[i].Importe;
                                   }
                               }
                               else
                               {
                                   resumen.Registros = 1;
                                   salidas.Add(resumen);
                               }
                           }
                       }

                       // Plain sum of both totals, for example entries 500 and exits 200 give 700.
                       TtotalConceptos = Tentrada + Tsalida;
                   
                       this.gridEntradas.FuenteDatos = entradas;
                       this.gridSalidas.FuenteDatos = salidas;
                       // The format gives two decimals with group separators, such as 1234.5 shown
                       // as 1,234.50 under a culture using comma and point.
                       txtTotalEntrada.Text = Tentrada.ToString("#,##0.00");
                       txtTotalSalida.Text = Tsalida.ToString("#,##0.00");
                       txtTotalConceptos.Text = TtotalConceptos.ToString("#,##0.00");
                       this.btnProceder.Foco(0);
                           
                       
                   }

               };
               // Sends the request; everything above runs later in the response callback, so the
               // grids stay empty until the server answers.
               request.Request();
        }
    }

}
