/*
 * Shows, in a popup, a summary of an inventory movement's detail lines grouped by entry/exit
 * concept. The constructor keeps only lines with a nonzero CantidadVenta, sorted by concept Clave,
 * as a deferred query. When the popup loads, it asks the server for the concept list. The response
 * handler splits the lines into entries and exits, merges consecutive lines with the same Clave,
 * and looks up each concept's name. It then fills two grids and three total fields. The Proceder
 * button only closes the popup.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;

#region Ventana Resumen de Conceptos

namespace SuperADMINISTRADOR.UI.Inventario
{
    /// <summary>
    /// Muestra un Popup donde se muestra un resumen de  conceptos Entrada/Salida agrupados por concepto para el movimiento de inventario que se esté atendiendo en ese momento
    /// </summary>
    public partial class PopUpResumendeConceptosMovtosInventarios : Popup
    { 
        /// <summary>
        /// Holds the deferred LINQ query built in the constructor. It is only enumerated inside the
        /// server response handler, so the lines are read from itemsGrid at that time.
        /// </summary>
        System.Collections.IEnumerable Elementos;
        /// <summary>
        /// contructor principal de la clase que recibe como parámetro una lista de registros.
        /// </summary>
        /// <param name="itemsGrid">Lista de registros del detalle del movimiento de inventario</param>
        public PopUpResumendeConceptosMovtosInventarios(ListaMovimientoInventarioDetalle itemsGrid)
        {
            InitializeComponent();
            // Sorting by Clave is required for the grouping below, which only merges a line into
            // the last summary row. For example, unsorted Claves 5, 7, 5 would give two separate
            // rows for 5.
            var s = from f in (IEnumerable <MovimientoInventarioDetalle>)itemsGrid
                    where f.CantidadVenta != 0
                    orderby f.ConceptoEntradaSalida.Clave ascending
                    select f;

            Elementos = s;
            // The concept request is started from Loaded rather than here, so the grids and totals
            // are filled only after the popup is on screen.
            this.Loaded += new RoutedEventHandler(PopUpResumendeConceptosMovtosInventarios_Loaded);
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
        }
        /// <summary>
        /// Método que se llama cuando el usuario hace clic en el botón proceder.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            // Closing does nothing else; no summary data is kept or returned.
            this.Close();
        }
        /// <summary>
        /// Método que se llama al cargar el Popup.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopUpResumendeConceptosMovtosInventarios_Loaded(object sender, RoutedEventArgs e)
        {
            AjaxRequest request;
            request = new AjaxRequest();
            // The response is expected to be a ServerResult whose message field holds the concept
            // list as JSON.
            request.Uri = "Inventarios/ObtenerListaConceptosEntradaSalida";
            request.AjaxResponse = (s, a) =>
            {
                var data = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                // Doubles each backslash and rewrites /Date(...)/ as \/Date(...)\/, the escaped
                // date form, before deserializing the list of concepts.
                IList<ConceptoEntradaSalida> ListaConceptoMovimiento = (IList<ConceptoEntradaSalida>)JsonManager.ConvertJsonToObject(typeof(IList<ConceptoEntradaSalida>), data.message.Replace("\\", @"\\").Replace(@"/Date", @"\/Date").Replace(@")/", @")\/"));
               //Obtenemos los registros
                int i = 0;
                decimal totalEntrada = new decimal(0);
                decimal totalSalida = new decimal(0);
                decimal totalConceptos = new decimal(0);
                // Declared outside the loop, so it keeps the last matched concept. If a line's
                // concept Id is not in the server list, that line takes the previous match's name,
                // or the empty name of this new object if nothing has matched yet.
                ConceptoEntradaSalida ConceptoSeleccionado = new ConceptoEntradaSalida();
                if (Elementos != null)
                {
                    IList<ResumenConcepto> listaConceptosEntrada = new List<ResumenConcepto>();
                    IList<ResumenConcepto> listaConceptosSalida = new List<ResumenConcepto>();
                    IList<MovimientoInventarioDetalle> listaMovtosDetalleFiltrados = new List<MovimientoInventarioDetalle>();
                    listaMovtosDetalleFiltrados = Elementos.Cast<MovimientoInventarioDetalle>().ToList();

                    // Trace with sorted Claves 5, 5, 7, 120: the entry list gets a row for 5 with
                    // Registros 2 and the summed ImporteCargo, plus a row for 7 with Registros 1.
                    // The exit list gets one row for 120 with its ImporteAbono.
                    for (i = 0; i < listaMovtosDetalleFiltrados.Count; i++)
                    {
                        // A Clave up to 100 inclusive counts as an entry and sums ImporteCargo.
                        // Any higher Clave counts as an exit and sums ImporteAbono instead.
                        if (listaMovtosDetalleFiltrados[i].ConceptoEntradaSalida.Clave <= 100)
                        {
                            totalEntrada += (listaMovtosDetalleFiltrados[i].ImporteCargo);
                            ResumenConcepto elementoConcepto = new ResumenConcepto();
                            elementoConcepto.Id = listaMovtosDetalleFiltrados[i].Id;
                            elementoConcepto.ConceptoClave = listaMovtosDetalleFiltrados[i].ConceptoEntradaSalida.Clave;
                            // Linear search by concept Id; the first match wins.
                            for (int r = 0; r < ListaConceptoMovimiento.Count; r++)
                            {
                                if (listaMovtosDetalleFiltrados[i].ConceptoEntradaSalida.Id == ListaConceptoMovimiento[r].Id)
                                {
                                    ConceptoSeleccionado = ListaConceptoMovimiento[r];
                                    break;
                                }
                            }

                            elementoConcepto.Descripcion = ConceptoSeleccionado.Nombre;
                            elementoConcepto.Importe = listaMovtosDetalleFiltrados[i].ImporteCargo;
                            if (listaConceptosEntrada.Count > 0)
                            {
                                // A new row is added only when the Clave differs from the last
                                // row's. Otherwise the new element is discarded, and the last
                                // row's count and amount grow, so each row keeps the Id of the
                                // first line of its run.
                                if (listaConceptosEntrada[listaConceptosEntrada.Count - 1].ConceptoClave != listaMovtosDetalleFiltrados[i].ConceptoEntradaSalida.Clave)
                                {
                                    elementoConcepto.Registros = 1;
                                    listaConceptosEntrada.Add(elementoConcepto);
                                }
                                else
                                {
                                    listaConceptosEntrada[listaConceptosEntrada.Count - 1].Registros += 1;
                                    listaConceptosEntrada[listaConceptosEntrada.Count - 1].Importe = listaConceptosEntrada[listaConceptosEntrada.Count - 1].Importe + listaMovtosDetalleFiltrados[i].ImporteCargo;
                                }
                            }
                            else
                            {
                                elementoConcepto.Registros = 1;
                                listaConceptosEntrada.Add(elementoConcepto);
                            }
                        }
                        else
                        {
                            // Mirrors the entry branch, but for exits and using ImporteAbono.
                            totalSalida += (listaMovtosDetalleFiltrados[i].ImporteAbono);
                            ResumenConcepto elementoConcepto = new ResumenConcepto();
                            elementoConcepto.Id = listaMovtosDetalleFiltrados[i].Id;
                            elementoConcepto.ConceptoClave = listaMovtosDetalleFiltrados[i].ConceptoEntradaSalida.Clave;
                            for (int r = 0; r < ListaConceptoMovimiento.Count; r++)
                            {
                                if (listaMovtosDetalleFiltrados[i].ConceptoEntradaSalida.Id == ListaConceptoMovimiento[r].Id)
                                {
                                    ConceptoSeleccionado = ListaConceptoMovimiento[r];
                                    break;
                                }
                            }

                            elementoConcepto.Descripcion = ConceptoSeleccionado.Nombre;
                            elementoConcepto.Importe = listaMovtosDetalleFiltrados[i].ImporteAbono;
                            if (listaConceptosSalida.Count > 0)
                            {
                                if (listaConceptosSalida[listaConceptosSalida.Count - 1].ConceptoClave != listaMovtosDetalleFiltrados[i].ConceptoEntradaSalida.Clave)
                                {
                                    elementoConcepto.Registros = 1;
                                    listaConceptosSalida.Add(elementoConcepto);
                                }
                                else
                                {
                                    listaConceptosSalida[listaConceptosSalida.Count - 1].Registros += 1;
                                    listaConceptosSalida[listaConceptosSalida.Count - 1].Importe = listaConceptosSalida[listaConceptosSalida.Count - 1].Importe + listaMovtosDetalleFiltrados[i].ImporteAbono;
                                }
                            }
                            else
                            {
                                elementoConcepto.Registros = 1;
                                listaConceptosSalida.Add(elementoConcepto);
                            }
                        }
                    }
                    // The combined total is entries plus exits, not their difference. For example,
                    // entries 500 and exits 200 give 700.
                    totalConceptos = totalEntrada + totalSalida;

                    gridEntradas.FuenteDatos = listaConceptosEntrada;
                    gridSalidas.FuenteDatos = listaConceptosSalida;

                    // Formats with thousands grouping and two decimals, for example 1234.5 becomes
                    // "1,234.50", with separators taken from the current culture.
                    txtTotalEntrada.Text = totalEntrada.ToString("#,##0.00");

                    txtTotalSalida.Text = totalSalida.ToString("#,##0.00");

                    txtTotalConceptos.Text = totalConceptos.ToString("#,##0.00");
                }
            };
            // Sends the request configured above; the grids and totals change only when the
            // response handler runs.
            request.Request();   
        }

    }
}
#endregion
