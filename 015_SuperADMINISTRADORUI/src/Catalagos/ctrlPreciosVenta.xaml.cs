/*
 * Panel for picking a sale price from a grid of price lists for an article. Clicking a row or
 * pressing Enter on it stores that row's ListaPrecio in Precio. Enter or the accept button then
 * hides the panel and raises aceptarPrecio with the price. Cancel hides the panel and raises
 * cancelarPrecio with a bool that says whether focus should return to the caller. Callers show the
 * panel with ActivarConversiones, and the grid is set up in Loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlPreciosVenta : UserControl
    {
        public event EventHandler cancelarPrecio;
        public event EventHandler aceptarPrecio;

        object _articulo;
        /// <summary>
        /// Last price picked in the grid. It stays 0 until a row is clicked or Enter is pressed,
        /// and it keeps its value when the panel is opened again.
        /// </summary>
        decimal Precio = 0;

        public ctrlPreciosVenta()
        {
            InitializeComponent();

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += (s, a) => CancelarPrecio();
            this.Loaded += new RoutedEventHandler(ctrlConversiones_Loaded);
        }
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            AceptarPrecio();
        }

        private void AceptarPrecio()
        {
            // Listeners receive the price as the sender, wrapped in a one-element object array.
            Object[] obj = { Precio };
            // Hiding goes through CancelarPrecio(false), so cancelarPrecio fires with no focus
            // return before aceptarPrecio fires; cancel handlers therefore also run on every
            // accept.
            CancelarPrecio(false);

            if (aceptarPrecio != null)
                aceptarPrecio(obj, new EventArgs());
        }

        void ctrlConversiones_Loaded(object sender, RoutedEventArgs e)
        {
            //--Definimos el tipo de entidad para la captura de detalle
            gridDetalle.TipoEntidadCaptura = typeof(Core.Precio);
            gridDetalle.TipoEntidadCapturaLista = typeof(Core.ListaPrecio);
            gridDetalle.RenglonClic += new EventHandler(gridDetalle_RenglonClic);
            gridDetalle.KeyDown += new KeyEventHandler(gridDetalle_KeyDown);

            // Links the two buttons so keyboard navigation moves between accept and cancel.
            btnAceptar.ControlSiguiente = btnCancelar;
            btnCancelar.ControlAnterior = btnAceptar;
        }

        void gridDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            //--Permite seleccionar con teclado o mouse  el concepto de venta
            if (e.Key.Equals(Key.Enter) && gridDetalle.ItemSeleccionado!=null)
            {
                // IndiceSeleccionado is treated as one-based: index 1 reads element 0 of the
                // grid's data list, and that element's ListaPrecio becomes the price.
                Precio = ((SuperADMINISTRADOR.UI.Core.Precio)((dynamic)gridDetalle.ObtenerListaDatos())[gridDetalle.IndiceSeleccionado - 1]).ListaPrecio;
                AceptarPrecio();
            }
        }

        void gridDetalle_RenglonClic(object sender, EventArgs e)
        {
            // A click only records the price; accepting still needs the button or Enter.
            Precio = ((SuperADMINISTRADOR.UI.Core.Precio)((dynamic)gridDetalle.ObtenerListaDatos())[gridDetalle.IndiceSeleccionado - 1]).ListaPrecio;
        }

        public void CancelarPrecio(bool enviarFoco = true)
        {
            OcultarConversiones();
            //--Permite regresar a la transaccion sin realizar ninguna asignación
            if (cancelarPrecio != null)
                cancelarPrecio.Invoke(enviarFoco, new EventArgs());
        }

        public void ActivarConversiones(object art)
        {
            // The title reads UnidadMedidaUno.Abreviacion through dynamic, so an article without
            // that member fails at runtime.
            this.lblTitulo.Text = string.Format("Conversiones para {0}", ((dynamic)art).UnidadMedidaUno.Abreviacion);
            _articulo = art;
            this.Visibility = Visibility.Visible;
        }


        public object[] ObtenerCantidadConversion(int numDecimales = 5)
        {
            var resul = new decimal();
            string cantConv = "";

            if ((dynamic)_articulo != null && !string.IsNullOrEmpty(cantConv))
                cantConv = cantConv.Substring(0, cantConv.Length - 2);

            // The result has two elements: the decimal first, then the string.
            return new object[] { resul, cantConv };
        }

        public void OcultarConversiones()
        {
            this.Visibility = Visibility.Collapsed;
        }
    }
}
