/*
 * Shows the productions tied to one invoice, identified by the series and folio passed to the
 * constructor, in a grid that can be exported. When the popup loads, it sets the grid's row and
 * list types and hooks the edit events. It then binds an empty list and starts an asynchronous
 * request to the Produccion controller. When the reply arrives, it replaces the grid's data with
 * the filtered productions and fills the production count and the total quantity. The save button
 * exports the grid's current rows and then closes the popup.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using Manejador = SuperADMINISTRADOR.UI.Core.ManejoJSON;
using MiPopup = VelleLio.Silverlight.Controls.Popup;
namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupConsultaProducionesporFactura:Popup
    {
        private string _nombreEmpresa = string.Empty;
        private string _nombreSucursal = string.Empty;
        private string _nombreCostoDI = string.Empty;
        private string _serie = string.Empty;
        private string _folioNumero = string.Empty;
        private string _turnoFolio = string.Empty;
        private ListaProduccionUnitaria _listaMovimientos= new ListaProduccionUnitaria();
        
        /// <summary>
        /// The series and folio are stored before InitializeComponent because the Loaded handler
        /// reads them for the request parameters and the title.
        /// </summary>
        public PopupConsultaProducionesporFactura(string serieComprobanteGenera, string folioComprobanteGenera)
        {
            _serie = serieComprobanteGenera;
            _folioNumero = folioComprobanteGenera;
            
            InitializeComponent();
            Loaded += PopupConsultaProducionesporFactura_Loaded;
            Closed += PopupConsultaProducionesporFactura_Closed;
        }

        private void PopupConsultaProducionesporFactura_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The grid types and events are set before any data is bound, and the empty list is bound
        /// before the asynchronous request starts, so the grid has a source until the server reply
        /// replaces it.
        /// </summary>
        private void PopupConsultaProducionesporFactura_Loaded(object sender, RoutedEventArgs e)
        {
            InicializarAP();
            AsignarDatosaGridDetalle();
            btnGuardar.MouseLeftButtonDown += btnGuardar_MouseLeftButtonDown;
            ObtenerListadeProduccionesPorFactura();
            Titulo = Titulo + _serie + " " + _folioNumero;  

        }
        private void InicializarAP()
        {
            gridProducciones.TipoEntidadCaptura = typeof(ProduccionUnitaria);
            gridProducciones.TipoEntidadCapturaLista = typeof(ListaProduccionUnitaria);
            gridProducciones.FinEdicionCelda += gridProducciones_FinEdicionCelda;
            gridProducciones.TerminoEdicionRenglon += gridProducciones_TerminoEdicionRenglon;
            gridProducciones.InicioEdicion += gridProducciones_InicioEdicion;
        }

        /// <summary>
        /// When the sender's text is "1", the combo in column 0 is reloaded; the date in column 2
        /// is then filled in if it is blank.
        /// </summary>
        void gridProducciones_InicioEdicion(object sender, EventArgs e)
        {
            if (sender.ToString()=="1")
            {
                (gridProducciones.ObtenerControlColumna(0) as ComboText).Recargar("", null, null,"0");
            }
            // "01/01/1" is the text the date control shows for an unset date, so either that text
            // or a null Fecha makes the row start with the current date and time.
            if (((ctrlFecha)gridProducciones.ObtenerControlColumna(2)).Text == "01/01/1" || ((ctrlFecha)gridProducciones.ObtenerControlColumna(2)).Fecha == null)
            {
                ((ctrlFecha)gridProducciones.ObtenerControlColumna(2)).Fecha = DateTime.Now;
            }
            
        }


        /// <summary>
        /// Exports only when the bound list has rows; either way the popup closes at the end of the
        /// handler.
        /// </summary>
        private void btnGuardar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (((ListaProduccionUnitaria)gridProducciones.FuenteDatos).Count>0)
            {
                // The name joins the folio and the current time, for example folio 120 at 3:05:09
                // on 7 March 2024 gives "...No. 120  al 07032024-030509", using the 12-hour clock.
                string NOMBREARCHIVO = "Relacion de Articulos sin existencia suficiente en la prodcuccion No. " + _folioNumero + "  al " + DateTime.Now.ToString("ddMMyyyy") + "-" + DateTime.Now.ToString("hhmmss");
                gridProducciones.Exportar(NOMBREARCHIVO);
            }
            else
            {
                CajaAlerta.Mostrar("No hay ARticulos que exportar", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, delegate(object se, EventArgs ar)
                {
                    btnGuardar.Foco(0);
                });

            }
            Close();
        }

        private void gridProducciones_FinEdicionCelda(object sender, EventArgs e)
        {
            var pos=  Int32.Parse(((object[])sender)[1].ToString());
            TerminaEdicionCeldaCalificadores(sender);
        }
        void TerminaEdicionCeldaCalificadores(object sender)
        {          
        }
        ProduccionUnitaria ObtenerItemSeleccionadoCalificadores()
        {
            return (ProduccionUnitaria)gridProducciones.ItemSeleccionado;
        }

        void gridProducciones_TerminoEdicionRenglon(object sender, EventArgs e)
        {
            ProduccionUnitaria registroTemp = ObtenerItemSeleccionadoCalificadores();
          

        }

        /// <summary>
        /// Binds _listaMovimientos when it holds items, otherwise a new empty list, so FuenteDatos
        /// is never null.
        /// </summary>
        private void AsignarDatosaGridDetalle()
        {
            ListaProduccionUnitaria lista = new ListaProduccionUnitaria();
       
            if (_listaMovimientos.Count>0)
            {
                lista = _listaMovimientos;
            }
                        
            gridProducciones.FuenteDatos = lista;
        }
        /// <summary>
        /// The server is called with the series and folio, and everything that follows runs in the
        /// callback; an empty or null reply leaves the grid and totals unchanged.
        /// </summary>
        private void ObtenerListadeProduccionesPorFactura()
        {

            var sucursalTemp = new AjaxRequest
            {
                Uri = "Produccion/ObtenerListadeProduccionesPorSerieFolio",
                Params = new Dictionary<string, object>() { { "serieComprbante", _serie },{"folioComprobante",_folioNumero } },
                AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                       var listaTemp = new ListaProduccionUnitaria();
                       var listaLlena = new ListaProduccionUnitaria();
                        
                        listaTemp = (ListaProduccionUnitaria) VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaProduccionUnitaria),a.Result);
                        decimal cantidadTotal = 0;
                        foreach (var producciones in listaTemp)
                        {
                            // A row is kept when it was never cancelled, or when it was cancelled
                            // but still has a positive quantity; a cancelled row with quantity 0
                            // is dropped.
                            if (!producciones.FechaCancelada.HasValue||producciones.Cantidad>0)
                            {
                                listaLlena.Add(producciones);
                            }
                        }

                        
                        gridProducciones.TipoEntidadCaptura = typeof(ProduccionUnitaria);
                        gridProducciones.TipoEntidadCapturaLista = typeof(ListaProduccionUnitaria);
                        // Only rows with Folio above 0 are counted, so the count can be smaller
                        // than the number of grid rows; "##0" still prints 0 when none match.
                        txtProducciones.Text = listaLlena.Count(p => p.Folio > 0).ToString("##0");
                        gridProducciones.FuenteDatos = listaLlena;
                        cantidadTotal = listaLlena.Sum(p => p.Cantidad);
                        // The sum covers every kept row, for example 1234.5 plus 10 displays as
                        // "1,244.50".
                        txtCantidadTotal.Text = cantidadTotal.ToString("#,###,##0.00");
                        
                    }

                }
            };
            sucursalTemp.Request();

        }
    }
}
