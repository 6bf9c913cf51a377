/*
 * Popup that shows sale detail lines in gridCostos with a summary of total profit and profit
 * percentage, and lets the user export the grid. All wiring happens on Loaded: the accept button
 * closes the popup, export runs on mouse-up, and Closed is subscribed. On close, CerroPopup
 * receives the same list that was passed in. The totals are computed once at load, from each
 * line's Cantidad1, CostoLista and PrecioBase.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Services;

namespace SuperADMINISTRADOR.UI.Ventas
{
	public partial class PopupUtilidadPorArticulo : Popup
	{
		ListaVentaDetalle _detalleVenta;
		bool _esAceptar;

		/// <summary>
		/// Loaded enumerates this list, so a non-null list must be passed before the popup is
		/// shown.
		/// </summary>
		public PopupUtilidadPorArticulo(ListaVentaDetalle detalleVenta = null)
		{
			this.InitializeComponent();       

			_detalleVenta = detalleVenta;

			this.Loaded += PopupCostos_Loaded;
		}

		void PopupCostos_Loaded(object sender, RoutedEventArgs e)
		{
			btnAceptar.Boton_Click += delegate
			{
				CerrarVentana(true);
			};

			// Marking the button-down as handled stops the press from going further up the tree.
			// The export itself runs on button-up.
			btnExportar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a)
			{
				a.Handled = true;
			};
			btnExportar.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs a)
			{
				ExportarDatos();
			};

            // These settings tell the grid which entity and list types it captures, and link the
            // grid and the accept button to each other as next and previous controls.
            gridCostos.TipoEntidadCaptura = typeof(VentaDetalle);
            gridCostos.TipoEntidadCapturaLista = typeof(ListaVentaDetalle);
            gridCostos.ControlSiguiente = btnAceptar;
            btnAceptar.ControlAnterior = gridCostos;
            decimal precioTotal = 0;
            decimal costoTotal = 0;
            decimal Utilidad = 0;
            foreach (VentaDetalle item in _detalleVenta)
            {
                costoTotal += item.Cantidad1 * item.CostoLista;
                precioTotal += item.Cantidad1 * item.PrecioBase;
            }
            // Example: 2 units with CostoLista 10 and PrecioBase 15 give cost 20, price 30,
            // utility 10 and 33.33%. When the price total is zero, 0% is shown instead of dividing
            // by zero.
            Utilidad = precioTotal - costoTotal;
			gridCostos.FuenteDatos = _detalleVenta;

            lblTotalInventario.Text = string.Format("Total de Importe Utilidad: {0}   % Utilidad: {1}",Utilidad.ToString("#,##0.00"), (precioTotal != 0 ? Utilidad / precioTotal * 100 : 0).ToString("#0.00"));

            this.Closed += PopupCostos_Closed;

        }

        void PopupCostos_Closed(object sender, EventArgs e)
        {
            if (CerroPopup != null)
            {
                CerroPopup(_detalleVenta, new EventArgs());
            }
        }

        public event EventHandler CerroPopup;

        ListaCompraDetalle EliminarArticulosProrrateables()
        {
            ListaCompraDetalle lstDetalle = new ListaCompraDetalle();


            // Items are dynamic, so Articulo, EsProrrateable and Add are bound at run time. Lines
            // with no Articulo, or whose article is prorrateable, are left out.
            foreach (dynamic item in _detalleVenta)
            {
                if (item.Articulo != null)
                {
                    if (!item.Articulo.EsProrrateable)
                    {
                        lstDetalle.Add(item);
                    }
                }
            }

            return lstDetalle;
        }
        void ExportarDatos()
        {
            // With an empty list, an informational alert is shown instead and focus returns to
            // btnAceptar.
            if (_detalleVenta.Count > 0)
                gridCostos.Exportar("Utilidad de Artículos ");
            else
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("No hay datos para exportar.", VelleLio.Silverlight.Controls.enumTipoAlerta.Informacion, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { btnAceptar.Foco(); });

        }

        void CerrarVentana(bool esAceptar)
        {
            _esAceptar = esAceptar;

            this.Close();
        }
	}
}
