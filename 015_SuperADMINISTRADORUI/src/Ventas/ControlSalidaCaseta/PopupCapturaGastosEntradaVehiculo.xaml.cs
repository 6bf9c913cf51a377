/*
 * Lets the user capture the list of expenses for a vehicle entry in an editable grid and shows
 * their running total. The constructor wires the grid events. The Loaded handler then binds either
 * the list passed in or a new empty one. Ending a cell edit copies the concept chosen in the
 * column-0 combo into the selected row. Ending a row edit, ending a cell edit or deleting a row
 * recalculates the total. Accepting removes the grid list's last row and hands the list to
 * AceptaGastos subscribers before closing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Recursos;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Media.Imaging;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
	public partial class PopupCapturaGastosEntradaVehiculo : Popup
	{
        public event EventHandler AceptaGastos;
        /// <summary>
        /// Holds the list given to the constructor until Loaded binds it to the grid; if it is
        /// still null at that point, Loaded creates an empty list instead.
        /// </summary>
        ListaEntradaVehiculoGasto _gastos;

        public PopupCapturaGastosEntradaVehiculo(ListaEntradaVehiculoGasto gastos = null)
		{
			// Requerido para inicializar variables
			InitializeComponent();

            if (gastos != null)
            {
                _gastos = gastos;
            }

            Loaded += PopupCapturaGastosEntradaVehiculo_Loaded;
            
            gridGastos.InicioEdicion += gridGastos_InicioEdicion;
            gridGastos.DespuesEliminarRegistro += gridGastos_DespuesEliminarRegistro;
            gridGastos.FinEdicionCelda += gridGastos_FinEdicionCelda;

            // Tells the grid which entity and list types to use for the rows it captures.
            gridGastos.TipoEntidadCaptura = typeof(EntradaVehiculoGasto);
            gridGastos.TipoEntidadCapturaLista = typeof(ListaEntradaVehiculoGasto);
            
            gridGastos.FinEdicionRenglon += (s, a) => SumarTotalCapturado();
            
            // The sender carries the index of the clicked column; only column 0, the expense
            // concept, opens a catalog window.
            gridGastos.HipervinculoColumnaClic += (s, a) =>
            {
                switch ((int)s)
                {
                    case 0:
                        {
                            // The catalog window is built around the grid's column-0 combo, so
                            // concepts maintained there are the ones offered in that combo.
                            var combo = new ctrlCatalogoGenerico((ComboText)gridGastos.ObtenerControlColumna(0));
                            combo.Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) };

                            combo.Titulo = "Conceptos de Gastos (Altas, Bajas, Cambios, Consulta y/o Impresión)";
                            combo.CampoOrdenar = "Clave";
                            combo.Width =
                            574;
                            combo.EtiquetaClave = "Concepto de Gasto";
                            combo.EtiquetaTotales = "Conceptos de Gastos";
                            combo.TituloReporte = "Conceptos de Gastos";
                            combo.TipoEntidad = typeof(ConceptoGastoEntradaVehiculo);
                            combo.TipoEntidadLista = typeof(ListaConceptoGastoEntradaVehiculo);
                            // Both columns are required and marked Unico; Clave takes at most 2
                            // positive-integer characters, and Nombre takes at most 20 characters
                            // of free text.
                            combo.Columnas = new ListaColumnaGrid
                                                 {
                                                     new ColumnaGrid
                                                         {
                                                             Unico = true,
                                                             Encabezado = "Clave",
                                                             TipoEditor = enumTipoEditor.TextBox,
                                                             EsObligatorio = true,
                                                             TextoObligatorio = "Debe de indicar la Clave.",
                                                             Longitud = 2,
                                                             TipoDato = enumTipoDato.IntegerPositivo,
                                                             PropiedadMapeo = "Clave"
                                                         },

                                                         new ColumnaGrid
                                                             {
                                                                 Unico = true,
                                                                 Encabezado = "Nombre",
                                                                 TipoEditor = enumTipoEditor.TextBox,
                                                                 EsObligatorio = true,
                                                                 Longitud = 20,
                                                                 TextoObligatorio = "Debe de indicar el nombre.",
                                                                 TipoDato = enumTipoDato.TextoLibre,
                                                                 Width = 470,
                                                                 PropiedadMapeo = "Nombre"
                                                             }
                                                 };

                            combo.Show();
                            break;
                        }
                }
            };

            this.btnAceptar.Boton_Click += (s, a) =>
                                          {
                                              // Without a subscriber nothing is removed or sent;
                                              // the popup still closes.
                                              if (AceptaGastos != null)
                                              {
                                                  ListaEntradaVehiculoGasto gastosVehiculo = (ListaEntradaVehiculoGasto)gridGastos.FuenteDatos;

                                                  // Removes the last element of the grid's own
                                                  // data-source list before it is passed on, so the
                                                  // grid's source is changed in place.
                                                  gastosVehiculo.Remove(gastosVehiculo[gastosVehiculo.Count - 1]);

                                                  // The list travels as the event's sender argument,
                                                  // not in the EventArgs.
                                                  AceptaGastos(gastosVehiculo, new EventArgs());
                                              }
                                              this.Close();
                                          };
            this.btnCancelar.Boton_Click += (s, a) =>
                                               {
                                                   this.Close();
                                               };
		}

	    void PopupCapturaGastosEntradaVehiculo_Loaded(object sender, RoutedEventArgs e)
	    {
            if (_gastos == null)
                _gastos = new ListaEntradaVehiculoGasto();
        
            gridGastos.FuenteDatos = _gastos;
            
            SumarTotalCapturado();
	    }
        
        void gridGastos_FinEdicionCelda(object sender, EventArgs e)
        {
            // A SelectedId above zero means a concept is chosen in the combo; otherwise the row's
            // concept is left as it was, and only the total is recalculated.
            if (((ComboText)gridGastos.ObtenerControlColumna(0)).SelectedId >
                0)
            {
                EntradaVehiculoGasto entradaVehiculoGasto = (EntradaVehiculoGasto)gridGastos.ItemSeleccionado;
                
                // Builds a new concept object holding just the Id and Nombre. Nombre is read
                // through dynamic, so the combo's selected item must expose a Nombre property at
                // run time.
                var conceptoGastoEntradaVehiculo =
                       new ConceptoGastoEntradaVehiculo
                       {
                           Id =
                               ((ComboText)gridGastos.ObtenerControlColumna(0))
                               .SelectedId,
                           Nombre = ((dynamic)((ComboText)gridGastos.ObtenerControlColumna(0)).SelectedItem).Nombre
                       };

                entradaVehiculoGasto.IdConceptoGastoEntradaVehiculo
                    = conceptoGastoEntradaVehiculo;
            }

            SumarTotalCapturado();
        }
        
        void gridGastos_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            SumarTotalCapturado();
        }

        /// <summary>
        /// Moves focus to the concept combo whenever editing starts, so capture begins with the
        /// concept.
        /// </summary>
        void gridGastos_InicioEdicion(object sender, EventArgs e)
        {
            ((ComboText) gridGastos.ObtenerControlColumna(0))
                .Foco();
        }
        
        /// <summary>
        /// Adds up Importe over every row of the grid's list and shows the sum with two decimals
        /// and thousands grouping. For example, rows of 1200.5 and 35 give 1235.5, which shows as
        /// "1,235.50" under a culture that groups with commas. Nothing is updated while the grid
        /// has no data source.
        /// </summary>
        void SumarTotalCapturado()
        {
            if (gridGastos.FuenteDatos != null)
            {
                ListaEntradaVehiculoGasto gastosVehiculo =
                    (ListaEntradaVehiculoGasto)(gridGastos.FuenteDatos);

                decimal importe = 0;

                foreach (var gasto in gastosVehiculo)
                {
                    importe += gasto.Importe;
                }

                txtTotalCapturado.Text =
                    importe.ToString("#,##0.00");

            }
        }

	}
}
