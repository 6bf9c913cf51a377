/*
 * Shows how much of one article is in stock at each branch and warehouse. When the popup loads it
 * posts the company and article ids to Compras/ExistenciaSucursales, parses the text reply into
 * ExistenciaArticuloCompra rows, binds them to the grid and shows their sum. Ending a cell edit
 * commits the grid row, and Aceptar closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupExistenciaSucursales : Popup
    {
        /// <summary>
        /// Set once by the constructor and read only by the load request.
        /// </summary>
        private string IdArticulo = "";
        private int IdEmpresa;
        

        public PopupExistenciaSucursales(int idEmpresa, string idArticulo)
        {
            InitializeComponent();

            IdEmpresa = idEmpresa;
            IdArticulo = idArticulo;

            this.Loaded += new RoutedEventHandler(PopupCargosPieza_Loaded);
            btnAceptar.Boton_Click += delegate { this.Close(); };

            this.Closed += new EventHandler(PopupComprobantePagos_Closed);

            gridArticuloPieza.FinEdicionCelda += new EventHandler(gridPagos_FinEdicionCelda);
        }

        private void gridPagos_FinEdicionCelda(object sender, EventArgs e)
        {
            // Commits the whole row as soon as any cell edit ends.
            gridArticuloPieza.FinalizarEdicionRenglon(true);
        }
        private void PopupComprobantePagos_Closed(object sender, EventArgs e)
        {

        }    

        private void PopupCargosPieza_Loaded(object sender, RoutedEventArgs e)
        {
            new AjaxRequest
            {
                Uri = "Compras" + "/" + "ExistenciaSucursales",
                Params = new Dictionary<string, object>
                {   
                    { "idEmpresa", IdEmpresa },
                    { "idArticulo", IdArticulo }
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // A null or empty reply leaves the grid unbound and the total text untouched,
                    // but focus still moves to Aceptar below.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        IList<ExistenciaArticuloCompra> listaExistencias = new List<ExistenciaArticuloCompra>();
                        // Records are split on '|' and fields on '*'. Each record needs at least
                        // five fields. For example "A*B*C*D*12.5" gives branch "A B", warehouse "C
                        // D" and stock 12.5. A record with fewer fields throws an index exception,
                        // and a non-numeric fifth field makes decimal.Parse throw, which ends the
                        // loop.
                        string[] existencias = a.Result.Split('|');
                        decimal existenciaTotal = 0;
                        for (int i = 0; i < existencias.Length; i++)
                        {
                            ExistenciaArticuloCompra existencia = new ExistenciaArticuloCompra();
                            string[] NomTipoAlm = existencias[i].Split('*');
                            existencia.NombreSucursal = NomTipoAlm[0].ToString() + " " + NomTipoAlm[1].ToString();
                            existencia.NombreAlmacen = NomTipoAlm[2].ToString() + " " + NomTipoAlm[3].ToString();
                            existencia.Existencia = decimal.Parse(NomTipoAlm[4].ToString());
                            listaExistencias.Add(existencia);
                            existenciaTotal = existenciaTotal + existencia.Existencia;
                        }

                        // The grid is given the row type and the list type, then the parsed list
                        // as its data source.
                        gridArticuloPieza.TipoEntidadCaptura = typeof(ExistenciaArticuloCompra);
                        gridArticuloPieza.TipoEntidadCapturaLista = typeof(IList<ExistenciaArticuloCompra>);
                        gridArticuloPieza.FuenteDatos = listaExistencias;
                        // Shows the total with group separators and two decimals, so 1234.5
                        // displays as 1,234.50.
                        txtExistencia.Text = existenciaTotal.ToString("#,##0.00");
                    }
                    btnAceptar.Foco();
                }
            }.Request();
            
        }
    }
       
}
