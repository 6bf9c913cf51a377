/*
 * Popup for entering rows into a grid, where each row picks a price list (never the origin list),
 * a pesos-or-other mode, a price-or-other basis and an amount. Loaded wires the buttons and sets
 * the grid's row types and an empty source. Aceptar validates and can turn an in-progress edit
 * into a row. The buttons set _esAceptar before closing, and the Closed handlers read it. On
 * close, CerrarListado gets the grid's data when accepted and null otherwise, and CerroVentana
 * fires only when not accepted.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.ServiceModel;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.AutoComplete;
using System.Text;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls.ComboArbol;
using Microsoft.Expression.Interactivity.Core;
using System.Windows.Interactivity;
using VelleLio.Silverlight.Controls.ComboTipoTexto;


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupListaPrecioModificar : VelleLio.Silverlight.Controls.Popup
    {


        /// <summary>
        /// Raised on close only when the popup was not accepted; sender is null.
        /// </summary>
        public event EventHandler CerroVentana;
        /// <summary>
        /// Raised from the constructor's Closed handler with the grid data list as sender, or null
        /// when not accepted.
        /// </summary>
        public event EventHandler CerrarListado;
        /// <summary>
        /// Set by Aceptar or Cancelar right before Close, so both Closed handlers can tell how the
        /// popup ended.
        /// </summary>
        private bool _esAceptar;
        bool _cambioObligatorio;
        int _idListaOrigen;
        /// <summary>
        /// With cambioObligatorio, the Cancel button is hidden. A non-zero idListaOrigen is left
        /// out of the list combo each time editing starts.
        /// </summary>
        public PopupListaPrecioModificar(bool cambioObligatorio = false, int idListaOrigen = 0)
        {
            _idListaOrigen = idListaOrigen;
            InitializeComponent();
            _cambioObligatorio = cambioObligatorio;
            if (_cambioObligatorio)
            {
                btnCancelar.Visibility = System.Windows.Visibility.Collapsed;
            }
            this.Loaded += new RoutedEventHandler(PopupGenerarSeriesPorRango_Loaded);
            this.Closed += (s,a) => { CerrarListado(_esAceptar ? gridListas.ObtenerListaDatos() : null, new EventArgs()); };
        }

        /// <summary>
        /// Passes a 1000 ms delay and a callback that runs ObtenerRangos to Tools.TimerUnaSolaVez,
        /// instead of running it on the key press itself.
        /// </summary>
        void btnSeriesRango_KeyDown(object sender, KeyEventArgs e)
        {
            Tools.TimerUnaSolaVez(1000, (d, de) => { ObtenerRangos(); });
        }

        void PopupGenerarSeriesPorRango_Loaded(object sender, RoutedEventArgs e)
        {
           
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            this.Closed += new EventHandler(PopupGenerarSeriesPorRango_Closed);
 
            #region gridListas

            // The grid builds ListaPrecioModificar rows into a ListaListaPrecioModificar and
            // starts with no rows.
            gridListas.TipoEntidadCaptura = typeof(ListaPrecioModificar);
            gridListas.TipoEntidadCapturaLista = typeof(ListaListaPrecioModificar);
            gridListas.FuenteDatos = new ListaListaPrecioModificar();
                               
            gridListas.FinEdicionRenglon += new EventHandler(gridListas_FinEdicionRenglon);
            gridListas.InicioEdicion += new EventHandler(gridListas_InicioEdicion);
                    
            #endregion
        }
        void gridListas_InicioEdicion(object sender, EventArgs e)
        {
            // Reloads the combo on every edit with a filter text, for example idListaOrigen 5
            // gives "entidad.Id != 5".
            var combo = (ComboText)gridListas.ObtenerControlColumna(0);
            combo.Recargar("entidad.Id != " + _idListaOrigen, (s,a) => { });
        }

        #region control

        void txtFin_OnControlAdelante(object sender, EventArgs e)
        {
            
        }

        #endregion

        #region control

        private ListaPrecioModificar ObtenerDetalleEdicion() { return (ListaPrecioModificar)gridListas.ItemSeleccionado; }

        #endregion

        #region eventos

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            bool continuar = true;
            var lista = (ListaListaPrecioModificar)gridListas.ObtenerListaDatos(); //se agregan a la lista los que se modifican o capturan

            // With no rows and no edit under way, there is nothing to accept.
            if (lista.Count == 0 && gridListas.EsEdicion == false)
            {
                continuar = false;
                CajaAlerta.Mostrar("Debe seleccionar la información completa.");
            }

            // Only an edit with no saved rows is converted here; when rows already exist, this
            // step is skipped.
            if (gridListas.EsEdicion && lista.Count == 0)
            {
                // Needs a combo selection other than 0, text in columns 1 to 3, and column 3 not
                // exactly "0".
                if (((ComboText)gridListas.ObtenerControlColumna(0)).SelectedId != 0 && !string.IsNullOrEmpty(gridListas.ObtenerControlColumna(1).Text) && !string.IsNullOrEmpty(gridListas.ObtenerControlColumna(2).Text) && !string.IsNullOrEmpty(gridListas.ObtenerControlColumna(3).Text) && gridListas.ObtenerControlColumna(3).Text != "0")
                {
                    ListaPrecioModificar detalleCapturaConsecutivo = new ListaPrecioModificar();

                    detalleCapturaConsecutivo.ListaPrecio = new ListaDePrecio();
                    detalleCapturaConsecutivo.ListaPrecio.Id = ((ComboText)gridListas.ObtenerControlColumna(0)).SelectedId;
                    // Stored as codes: "Pesos" gives "1", any other text gives "2".
                    if (gridListas.ObtenerControlColumna(1).Text == "Pesos")
                    {
                        detalleCapturaConsecutivo.PorcPesos = "1";
                    }
                    else
                    {
                        detalleCapturaConsecutivo.PorcPesos = "2";
                    }
                    // "Precio" gives "1", any other text gives "2".
                    if (gridListas.ObtenerControlColumna(2).Text == "Precio")
                    {
                        detalleCapturaConsecutivo.PrecioCosto = "1";
                    }
                    else
                    {
                        detalleCapturaConsecutivo.PrecioCosto = "2";
                    }
                    // The amount is kept as the raw text from the column.
                    detalleCapturaConsecutivo.ImportePorc = gridListas.ObtenerControlColumna(3).Text;
                    lista.Add(detalleCapturaConsecutivo);
                    // Reassigned so the grid's source holds the new row when the Closed handler
                    // reads the data.
                    gridListas.FuenteDatos = lista;
                }
                else
                {
                    continuar = false;
                    CajaAlerta.Mostrar("Debe seleccionar la información completa.");
                }

            }

            if (continuar)
            {
                // Set before Close so the Closed handlers see an accepted popup.
                _esAceptar = true;
                this.Close();
            }
        
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            // Marks the popup as not accepted so CerrarListado gets null and CerroVentana fires.
            _esAceptar = false;
            this.Close();
        }

        void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
            // Runs only when CerroVentana has subscribers, and returns early after an accept.
            if (CerroVentana != null)
            {
                if (_esAceptar) return;
                CerroVentana(null, new EventArgs());
            }
        }

        #endregion

        void gridListas_FinEdicionRenglon(object sender, EventArgs e)
        {
            // Searches the combo's items for the Id of the edited row's price list and stops at
            // the first match. With no match, the row is left as it was.
            for (int i = 0; i < ((ListaConsultaGenerica)((ComboText)gridListas.ObtenerControlColumna(0)).ItemsSource).Count; i++)
            {
                if (((ListaConsultaGenerica)((ComboText)gridListas.ObtenerControlColumna(0)).ItemsSource)[i].Id == ((ListaPrecioModificar)gridListas.ItemSeleccionado).ListaPrecio.Id)
                {
                    ((ListaPrecioModificar)gridListas.ItemSeleccionado).ListaPrecio.Clave = ((ListaConsultaGenerica)((ComboText)gridListas.ObtenerControlColumna(0)).ItemsSource)[i].Clave != "" ? int.Parse(((ListaConsultaGenerica)((ComboText)gridListas.ObtenerControlColumna(0)).ItemsSource)[i].Clave) : 0;
                    ((ListaPrecioModificar)gridListas.ItemSeleccionado).ListaPrecio.Nombre = ((ListaConsultaGenerica)((ComboText)gridListas.ObtenerControlColumna(0)).ItemsSource)[i].Nombre;
                    break;
                }
            }
        }
        #region métodos

        private void CambiarFondo(Boton btn, bool seleccionado)
        {
            // The button content must be a StackPanel, or the cast throws.
            StackPanel stSeleccion = (StackPanel)btn.Content;

            // Picks the resource key, "lgbBase_over" when selected and "lgbBase" otherwise.
            string cadenaFondo = seleccionado == true ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lg = (LinearGradientBrush)this.Resources[cadenaFondo];
            stSeleccion.Background = lg;
        }

        private void ObtenerRangos()
        {
            // Runs GenerarRangos and then focuses Aceptar. Any exception is shown as an alert with
            // its message, and focus does not move.
            try
            {
                GenerarRangos();
                btnAceptar.Foco(0);
            }
            catch (Exception ex)
            {
                CajaAlerta.Mostrar(ex.Message);
            }
        }

        /// <summary>
        /// Returns a new ListaCompraDetalleSeriePedimento with no items added.
        /// </summary>
        public ListaCompraDetalleSeriePedimento GenerarRangos()
        {


            var consecutivo_inicial = new StringBuilder();
            var lista = new ListaCompraDetalleSeriePedimento();

            return lista;
        }




        #endregion

    }
}
