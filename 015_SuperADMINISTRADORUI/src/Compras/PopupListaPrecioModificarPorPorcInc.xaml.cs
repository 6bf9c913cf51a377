/*
 * Popup that shows a grid of price-list entries to modify and hands the captured rows back when it
 * closes. On load it wires the Aceptar and Cancelar buttons, sets the grid's row and list entity
 * types, and requests the price lists from the server. Both buttons set _esAceptar and then close.
 * Two Closed handlers then raise CerrarListado and CerroVentana, passing the grid's data as sender
 * after Aceptar and null otherwise. After a row edit, the selected row's price-list Clave and
 * Nombre are refreshed from the items of the column-0 combo.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Text;
using VelleLio.Silverlight.Controls.Grid;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Input;
using System.Windows.Media;
using SuperADMINISTRADOR.UI.Common;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Configuracion;

namespace SuperADMINISTRADOR.UI.Compras
{
	public partial class PopupListaPrecioModificarPorPorcInc : Popup
	{
        /// <summary>
        /// Set by the buttons just before Close and read by both Closed handlers: true makes
        /// listeners receive the grid data, false makes them receive null.
        /// </summary>
        private bool _esAceptar;
        public event EventHandler CerroVentana;

        

		#region "Constructores"
        public PopupListaPrecioModificarPorPorcInc()
		{
			// Required to initialize variables
			InitializeComponent();
		    this.Loaded += PopupGenerarSeriesPorRango_Loaded;
		    // Runs on every close, so listeners tell accept from cancel by the sender, which is
		    // null unless Aceptar set _esAceptar first.
		    Closed += (s, a) =>
                          {

                              if (_esAceptar)
                              {
                                

                                  if (CerrarListado != null) CerrarListado(gridListas.ObtenerListaDatos(), new EventArgs());
                              }
                              else
                              {
                                  if (CerrarListado != null) CerrarListado(null, new EventArgs());
                              }
                          };

		}

        #endregion
        
        #region "Funciones"
        private void btnSeriesRango_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key press schedules its own call to ObtenerRangos through TimerUnaSolaVez.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, (d, de) =>
                                                 {

                                                     ObtenerRangos();
                                                 });
        }

        void PopupGenerarSeriesPorRango_Loaded(object sender, RoutedEventArgs e)
        {
            btnCancelar.Boton_Click += btnCancelar_Boton_Click;
            btnAceptar.Boton_Click += btnAceptar_Boton_Click;
            // This is a second Closed subscription alongside the one in the constructor, so one
            // close raises both CerrarListado and CerroVentana.
            Closed += PopupGenerarSeriesPorRango_Closed;
            gridListas.TipoEntidadCaptura = typeof(ListaDePrecioModificar);
            gridListas.TipoEntidadCapturaLista = typeof(ListaDeListaDePrecioModificar);

            CargarListasPrecio();

         }

        /// <summary>
        /// Asks the server for the price lists; ListasPrecioCargadas receives the response.
        /// </summary>
        public void CargarListasPrecio()
        {
            AjaxRequest _r = new AjaxRequest
            {
                Uri = "Tesoreria/CargarListasDePrecios",
                AjaxResponse = ListasPrecioCargadas
            };
            _r.Request();
        
         }


        void txtFin_OnControlAdelante(object sender, EventArgs e)
        {
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {

     
            // Must be set before Close, since the Closed handlers read it to choose what they pass
            // on.
            _esAceptar = true;
            
                            Close();
            
            
      
      
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            Close();
        }
       
        void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
      
            if (CerroVentana != null)
            {
                if (_esAceptar)
                {
                    CerroVentana(gridListas.ObtenerListaDatos(), new EventArgs());
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
            }
        }


        /// <summary>
        /// Looks up the selected row's ListaPrecio.Id among the column-0 combo items and copies
        /// that item's Clave and Nombre into the row, stopping at the first match; with no match
        /// the row is left unchanged.
        /// </summary>
        private void gridListas_FinEdicionRenglon(object sender, EventArgs e)
        {


            for (int i = 0; i < ((ListaConsultaGenerica)((ComboText)gridListas.ObtenerControlColumna(0)).ItemsSource).Count; i++)
            {
                // An empty Clave becomes 0, and any other value goes through int.Parse, so "15"
                // gives 15 and non-numeric text throws.
                if (((ListaConsultaGenerica)((ComboText)gridListas.ObtenerControlColumna(0)).ItemsSource)[i].Id == ((ListaPrecioModificar)gridListas.ItemSeleccionado).ListaPrecio.Id)
                {
                    ((ListaPrecioModificar)gridListas.ItemSeleccionado).ListaPrecio.Clave = (((ListaConsultaGenerica)((ComboText)gridListas.ObtenerControlColumna(0)).ItemsSource)[i].Clave) != "" ? int.Parse(((ListaConsultaGenerica)((ComboText)gridListas.ObtenerControlColumna(0)).ItemsSource)[i].Clave) : 0; //SELECCIONADO LA FILA CLAVE Y TIPO Y DEMÁS INFO:
                    ((ListaPrecioModificar)gridListas.ItemSeleccionado).ListaPrecio.Nombre = ((ListaConsultaGenerica)((ComboText)gridListas.ObtenerControlColumna(0)).ItemsSource)[i].Nombre; //SELECCIONADO LA FILA CLAVE Y TIPO Y DEMÁS INFO:
                    return;
                }
            }


       }


        /// <summary>
        /// Swaps the button's StackPanel background between the lgbBase_over and lgbBase resources;
        /// the casts throw if the content is not a StackPanel or the resource is not a
        /// LinearGradientBrush.
        /// </summary>
        private void CambiarFondo(Boton btn, bool seleccionado)
        {

            StackPanel lg = (StackPanel)btn.Content;

            string bg = seleccionado ? "lgbBase_over" : "lgbBase";

            LinearGradientBrush lgb = (LinearGradientBrush)this.Resources[bg];
            lg.Background = lgb;

        }

        /// <summary>
        /// Focus moves to Aceptar only when GenerarRangos returns; any exception is shown as an
        /// error alert instead.
        /// </summary>
        private void ObtenerRangos()
        {
            try
            {
                GenerarRangos();
                btnAceptar.Foco();
            }
            catch (Exception ex)
            {
                CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Error);
            }
        }

        public ListaCompraDetalleSeriePedimento GenerarRangos()
        {
            StringBuilder _parms = new StringBuilder();
         
            ListaCompraDetalleSeriePedimento _RetornaLista = new ListaCompraDetalleSeriePedimento();

            return _RetornaLista;
          }
        #endregion
        #region "Propiedades"
        public event EventHandler CerrarListado;
        #endregion
    }
}
