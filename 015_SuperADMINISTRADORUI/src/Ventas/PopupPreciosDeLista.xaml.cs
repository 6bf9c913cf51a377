/*
 * Shows an article's price lists in a popup grid and reports the chosen price to whoever handles
 * CerrarPreciosLista. On load, the constructor flag decides whether rows come from a server
 * request or are computed locally from the article's cost and its comma-separated profit factors.
 * Pressing Enter in the grid, or a row click whose sender reads "2", clears the cancel flag and
 * closes the popup, while the button sets the flag and closes it. The Closed handler then raises
 * CerrarPreciosLista with an object array as sender: true plus the selected Precio, or false plus
 * an empty string.
 */
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SuperADMINISTRADOR.UI.Ventas
{
    /// <summary>
    /// PopupPreciosDeLista
    /// </summary>
    public partial class PopupPreciosDeLista : VelleLio.Silverlight.Controls.Popup
    {


        #region Metodos Ciclo de Vida
        /// <summary>
        /// Indica que el Popup se ha cerrado, con el precio seleccionado si lo hay
        /// </summary>
        public event EventHandler CerrarPreciosLista;
        /// <summary>
        /// Article whose id, tax, currency, cost, factors and price names feed the rows built in
        /// the Loaded handler.
        /// </summary>
        private ArticuloDTO art = new ArticuloDTO();
        /// <summary>
        /// Read only by the Closed handler. It starts false, so a close that comes neither from the
        /// button nor from the grid still reports the selected row's price if a row is selected.
        /// </summary>
        private bool cancelar;
        /// <summary>
        /// Chooses, in the Loaded handler, between server price lists and prices computed from the
        /// article's factors.
        /// </summary>
        private bool manejaPrecioListaPorUtilidad;
        public PopupPreciosDeLista(ArticuloDTO Art, bool _manejaPrecioListaPorUtilidad)
        {
            this.InitializeComponent();
            this.art = Art;
            this.manejaPrecioListaPorUtilidad = _manejaPrecioListaPorUtilidad;
            this.gridListaPrecio.TipoEntidadCaptura = typeof(MantenimientoDetalleDeListaDePrecio);
            this.gridListaPrecio.TipoEntidadCapturaLista = typeof(ListaMantenimientoDetalleDeListaDePrecio);
            this.gridListaPrecio.RenglonClic += new EventHandler(gridListaPrecio_RenglonClic);
            this.gridListaPrecio.GridKeydown += new EventHandler(gridListaPrecio_GridKeydown);
            this.Loaded += new RoutedEventHandler(PopupCargosPieza_Loaded);
            this.Closed += new EventHandler(PopupPreciosDeLista_Closed);
            // Setting cancelar to true makes the Closed handler report false and no price,
            // whatever row is selected.
            this.btnAceptar.Boton_Click += delegate(object s, EventArgs a)
            {
                this.cancelar = true;
                this.Close();
            };

        }
        private void gridListaPrecio_GridKeydown(object sender, EventArgs e)
        {
            // The grid passes the pressed key as the sender, not inside the event args.
            if ((Key)sender == Key.Enter)
            {
                string precio = ((dynamic)this.gridListaPrecio.ItemSeleccionado).Precio.ToString("#,##0.00");
                cancelar = false;
                this.Close();
            }
        }
        private void PopupPreciosDeLista_Closed(object sender, EventArgs e)
        {
            if (!cancelar)
            {
                // With no selected row, even a close that was not cancelled reports false.
                if ((MantenimientoDetalleDeListaDePrecio)this.gridListaPrecio.ItemSeleccionado != null)
                    CerrarPreciosLista(new object[] { true, ((MantenimientoDetalleDeListaDePrecio)this.gridListaPrecio.ItemSeleccionado).Precio }, new EventArgs());
                else
                    CerrarPreciosLista(new object[] { false, "" }, new EventArgs());
            }
            else
                CerrarPreciosLista(new object[] { false, "" }, new EventArgs());
        }
        #endregion

        private void gridListaPrecio_RenglonClic(object sender, EventArgs e)
        {
            // The grid passes a value as the sender. Only when its string form is "2" does the
            // click close the popup; any other value leaves it open.
            if (sender.ToString() == "2")
            {
                cancelar = false;
                this.Close();
            }
        }

        private void PopupCargosPieza_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs the grid's load routine before FuenteDatos is assigned in either branch below.
            this.gridListaPrecio.FuncionLoaded();
            if (manejaPrecioListaPorUtilidad == false)
            {
                AjaxRequest r = new AjaxRequest();
                r.Uri = "Compras/BuscarListasPrecioPorArticulo";
                // The tax rate is sent as an empty string when the article has no current tax, and
                // the currency falls back to "Pesos" when no price currency is set.
                r.Params = new Dictionary<string, object>() { { "idArticulo", art.Id }, { "ImpuestoArt", art.ImpuestoActual != null ? art.ImpuestoActual.IVATrasladado.Tasa.ToString() : "" } ,{"moneda", art.MonedaDelPrecio != null ? art.MonedaDelPrecio.NombrePlural : "Pesos"} };
                r.AjaxResponse = delegate(object se, UploadStringCompletedEventArgs ar)
                {
                    // On an unsuccessful result nothing is bound, so the grid keeps whatever it
                    // showed after loading.
                    ServerResult x = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                    if (x.success)
                    {
                        // The message carries the list as Base64-encoded JSON, so it is decoded
                        // before parsing.
                        List<MantenimientoDetalleDeListaDePrecio> _lst = (List<MantenimientoDetalleDeListaDePrecio>)JsonManager.ConvertJsonToObject(typeof(List<MantenimientoDetalleDeListaDePrecio>), EncryptionHelper.Base64Decode(x.message));
                        _lst = _lst.OrderBy(p => p.Precio).ToList();
                        this.gridListaPrecio.FuenteDatos = _lst;
                        // Selects row 0, which is the cheapest price after the sort.
                        this.gridListaPrecio.SeleccionarRenglon(0, false, false, false, false, true, false);
                    }
                };
                r.Request(null, null);
            }
            else
            {
                // Finds the largest factor, seeding mayor from the first element. For example,
                // "1.2,1.5,2" gives 2.
                decimal mayor = 0;
                for (int x = 0; x < System.Linq.Enumerable.Count(art.PorcentajeUtilidad.Split(',')); x++)
                {
                    if (x == 0)
                        mayor = decimal.Parse(art.PorcentajeUtilidad.Split(',')[x]);
                    if (mayor < decimal.Parse(art.PorcentajeUtilidad.Split(',')[x]))
                        mayor = decimal.Parse(art.PorcentajeUtilidad.Split(',')[x]);
                }
                // With a cost of 100 and the example factors, precioSugerido is 100 × 2 = 200.
                decimal precioSugerido = art.Costo * mayor;
                List<MantenimientoDetalleDeListaDePrecio> lstPrecios = new List<MantenimientoDetalleDeListaDePrecio>();

                for (int x = 0; x < System.Linq.Enumerable.Count(art.PorcentajeUtilidad.Split(',')); x++)
                {
                    MantenimientoDetalleDeListaDePrecio d = new MantenimientoDetalleDeListaDePrecio();
                    d.Articulo = art;
                    if (d.ListaDePrecio == null)
                        d.ListaDePrecio = new ListaDePrecio();
                    // Clave is the entry's 1-based position in the factor list, assigned before
                    // sorting.
                    d.ListaDePrecio.Clave = x + 1;
                    // Only positions 0 to 4 have a case. From the sixth factor on, Nombre keeps
                    // whatever value the new ListaDePrecio has.
                    switch (x)
                    {
                        case 0:
                            if (string.IsNullOrEmpty(art.ListaDePrecio.NombrePrecio1))
                                d.ListaDePrecio.Nombre = "Precio " + (x + 1);
                            else
                                d.ListaDePrecio.Nombre = art.ListaDePrecio.NombrePrecio1;
                            break;
                        case 1:
                            if (string.IsNullOrEmpty(art.ListaDePrecio.NombrePrecio2))
                                d.ListaDePrecio.Nombre = "Precio " + (x + 1);
                            else
                                d.ListaDePrecio.Nombre = art.ListaDePrecio.NombrePrecio2;
                            break;
                        case 2:
                            if (string.IsNullOrEmpty(art.ListaDePrecio.NombrePrecio3))
                                d.ListaDePrecio.Nombre = "Precio " + (x + 1);
                            else
                                d.ListaDePrecio.Nombre = art.ListaDePrecio.NombrePrecio3;
                            break;
                        case 3:
                            if (string.IsNullOrEmpty(art.ListaDePrecio.NombrePrecio4))
                                d.ListaDePrecio.Nombre = "Precio " + (x + 1);
                            else
                                d.ListaDePrecio.Nombre = art.ListaDePrecio.NombrePrecio4;
                            break;
                        case 4:
                            if (string.IsNullOrEmpty(art.ListaDePrecio.NombrePrecio5))
                                d.ListaDePrecio.Nombre = "Precio " + (x + 1);
                            else
                                d.ListaDePrecio.Nombre = art.ListaDePrecio.NombrePrecio5;
                            break;
                    }
                    if (art.MonedaDelPrecio != null)
                        d.Moneda = art.MonedaDelPrecio.Nombre;
                    // Each price is the suggested price divided by its own factor: 200/1.2 ≈
                    // 166.67, 200/1.5 ≈ 133.33 and 200/2 = 100. The largest factor therefore
                    // yields the cost itself.
                    d.Precio = precioSugerido / decimal.Parse(art.PorcentajeUtilidad.Split(',')[x]);
                    lstPrecios.Add(d);
                }
                // Sorting ascending gives 100, 133.33, 166.67 for the example, so Clave values no
                // longer follow row order.
                lstPrecios = lstPrecios.OrderBy(p => p.Precio).ToList();
                this.gridListaPrecio.FuenteDatos = lstPrecios;
                // Selects row index 1, the second-cheapest price. Unlike the server branch, the
                // selection is made through a one-shot 100 ms timer rather than immediately.
                Tools.TimerUnaSolaVez(100, delegate(object aa, EventArgs ss)
                {
                    this.gridListaPrecio.SeleccionarRenglon(1, false, false, false, false, true, false);
                });
            }
        }
    }
}
