/*
 * Shows a summary of accounts-payable detail rows grouped by concept, split into inflows and
 * outflows with their totals. The constructor keeps only rows with a nonzero amount, sorted by
 * concept key. Once loaded, the popup requests the concept catalog. CargarConceptos then walks the
 * sorted rows, names each concept from the catalog and merges consecutive rows that share a key.
 * It fills both grids and the three total boxes. The Proceed button only closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Net;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupResumenConcepto : Popup
    {
        /// <summary>
        /// Lazy LINQ query over the caller's rows; it is evaluated only when CargarConceptos copies
        /// it into a list, so it reflects the collection at that moment.
        /// </summary>
        IEnumerable<MovimientoCXPDetalle> Elementos;
        public PopupResumenConcepto(ListaMovimientoCXPDetalle itemsGrid)
        {
            InitializeComponent();

            //Tomar todos los que no traigan importe en ceros, para evitar problema al momento de agrupar la informacion.
            IEnumerable<MovimientoCXPDetalle> listaAep = (from f in itemsGrid
                                                          where f.Importe != 0
                                                          orderby f.ConceptoCargoAbonoCXP.Clave
                                                          select f);
            Elementos = listaAep;
            this.Loaded += PopupResumenConcepto_Loaded;
            btnProceder.Boton_Click += btnProceder_Boton_Click;

        }

        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PopupResumenConcepto_Loaded(object sender, RoutedEventArgs e)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "CuentasPorPagar/ObtenerConceptosCXP";
            
            // The summary cannot be built until this response arrives, because row descriptions
            // come from the returned catalog.
            request.AjaxResponse += CargarConceptos;
            request.Request();
        }
        void CargarConceptos(object s, UploadStringCompletedEventArgs a)
        {
            ServerResult response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
            // The catalog arrives as JSON text in the message field; backslashes are doubled and
            // /Date(...)/ markers are rewritten to the \/Date(...)\/ form before it is
            // deserialized into a list.
            IList<ConceptoCargoAbonoCuentaPorPagar>lstConceptos = (IList<ConceptoCargoAbonoCuentaPorPagar>)JsonManager.ConvertJsonToObject(typeof(IList<ConceptoCargoAbonoCuentaPorPagar>), response.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));
            int i = 0;
            decimal abonoTotal = 0;
            decimal cargoTotal = 0;
            decimal importeTotal_Conceptos = 0;
            ConceptoCargoAbonoCuentaPorPagar conceptoCxP = new ConceptoCargoAbonoCuentaPorPagar();
            // Elementos is always set by the constructor, so this check does not catch an empty
            // row list; with no rows both grids get empty lists and every total shows 0.00.
            if(Elementos != null)
            {
                IList<ResumenConcepto> lstEntrada = new List<ResumenConcepto>();
                IList<ResumenConcepto> lstSalida = new List<ResumenConcepto>();
                IList<MovimientoCXPDetalle> listDetalle = new List<MovimientoCXPDetalle>();
                listDetalle = Elementos.Cast<MovimientoCXPDetalle>().ToList();
                for (i = 0; i < listDetalle.Count; i++)
                {
                    // Keys above 100 count as inflows (abonos), 100 and below as outflows
                    // (cargos); both branches build summary items the same way.
                    if (listDetalle[i].ConceptoCargoAbonoCXP.Clave > 100)//Entradas
                    { 
                        abonoTotal += listDetalle[i].Importe;

                        ResumenConcepto item = new ResumenConcepto();
                        item.Id = listDetalle[i].Id;
                        item.ConceptoClave = listDetalle[i].ConceptoCargoAbonoCXP.Clave;
                        // Finds the catalog entry whose Id matches the row's concept Id to take
                        // its name.
                        for (int j = 0; j < lstConceptos.Count; j++)
                        {
                            if (listDetalle[i].ConceptoCargoAbonoCXP.Id == lstConceptos[j].Id)
                            {
                                conceptoCxP = lstConceptos[j];
                                break;
                            }
                        }
                        item.Descripcion = conceptoCxP.Nombre;
                        item.Importe = listDetalle[i].Importe;
                        // Grouping relies on the sort by key: a row is merged only into the last
                        // summary item, so equal keys must be adjacent. Example: inflow rows with
                        // key 101 and amounts 50 and 30, then key 102 with 20, give two items, 101
                        // with Registros 2 and Importe 80, and 102 with Registros 1 and Importe
                        // 20; abonoTotal becomes 100.
                        if (lstEntrada.Count > 0)
                        {
                            if (lstEntrada[lstEntrada.Count - 1].ConceptoClave != listDetalle[i].ConceptoCargoAbonoCXP.Clave)
                            {
                                item.Registros = 1;
                                lstEntrada.Add(item);
                            }
                            else
                            {
                                // A merged group keeps the Id and description of its first row.
                                lstEntrada[lstEntrada.Count - 1].Registros += 1;
                                lstEntrada[lstEntrada.Count - 1].Importe += listDetalle[i].Importe;
                            }
                        }
                        else
                        {
                            item.Registros = 1;
                            lstEntrada.Add(item);
                        }
                    }
                    else//Salidas
                    { 
                        cargoTotal += listDetalle[i].Importe;

                        ResumenConcepto item = new ResumenConcepto();
                        item.Id = listDetalle[i].Id;
                        item.ConceptoClave = listDetalle[i].ConceptoCargoAbonoCXP.Clave;
                        for (int j = 0; j < lstConceptos.Count; j++)
                        {
                            if (listDetalle[i].ConceptoCargoAbonoCXP.Id == lstConceptos[j].Id)
                            {
                                conceptoCxP = lstConceptos[j];
                                break;
                            }
                        }
                        item.Descripcion = conceptoCxP.Nombre;
                        item.Importe = listDetalle[i].Importe;
                        // Same adjacency rule as for inflows, applied to the outflow list.
                        if (lstSalida.Count > 0)
                        {
                            if (lstSalida[lstSalida.Count - 1].ConceptoClave != listDetalle[i].ConceptoCargoAbonoCXP.Clave)
                            {
                                item.Registros = 1; 
                                lstSalida.Add(item);
                            }
                            else
                            {
                                lstSalida[lstSalida.Count - 1].Registros += 1;
                                lstSalida[lstSalida.Count - 1].Importe += listDetalle[i].Importe;
                            }
                        }
                        else
                        {
                            item.Registros = 1; 
                            lstSalida.Add(item);
                        }
                    }
                }
                // The grand total adds both sides, so outflows are not subtracted.
                importeTotal_Conceptos = abonoTotal + cargoTotal;
                gridEntradas.FuenteDatos = lstEntrada;
                gridSalidas.FuenteDatos = lstSalida;

                // Amounts use group separators and two decimals, e.g. 1234.5 shows as 1,234.50
                // with the separators of the current culture.
                txtTotalEntrada.Text = abonoTotal.ToString("#,##0.00");
                txtTotalSalida.Text = cargoTotal.ToString("#,##0.00");
                txtTotalConceptos.Text = importeTotal_Conceptos.ToString("#,##0.00");
            }
        }

    }
}
