/*
 * Captures a list of additional loads for a vehicle entry in an editable grid inside a popup. The
 * constructor keeps the optional list and wires the grid and button events. On Loaded, the list,
 * or a new empty one, is bound to the grid and the row count is shown. Cell edits, finished rows
 * and deletions recompute that count, and the column 0 hyperlink opens a catalog for the load
 * concepts. Accept drops the last row, raises AceptaCargas with the list and closes the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Browser;
using SDCore = SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
	public partial class PopupCapturaCargasAdicionalesEntradaVehiculo : Popup
	{
		#region Variables
		 /// <summary>
		 /// Holds the list given to the constructor or created on Loaded; it becomes the grid's
		 /// data source.
		 /// </summary>
		 private SDCore.ListaEntradaVehiculoCargaAdicional _cargas;

		// Eventos Publicos del Control
		#region Eventos Publicos del Control
		public event EventHandler AceptaCargas;
		#endregion
		#endregion

		#region Inicializacion
		/// <summary>
		/// When cargas is null the field stays null until the Loaded handler creates an empty list.
		/// </summary>
		public PopupCapturaCargasAdicionalesEntradaVehiculo(SDCore.ListaEntradaVehiculoCargaAdicional cargas = null)
		{
			this.InitializeComponent();

			if (cargas != null)
			{
				this._cargas = cargas;
			}

			// Establece el manejador de eventos para la carga de una cargas adicionales
			this.Loaded += new RoutedEventHandler(PopupCapturaCargasAdicionalesEntradaVehiculo_Loaded);
			this.gridCargas.InicioEdicion += new EventHandler(gridCargas_InicioEdicion);
			this.gridCargas.DespuesEliminarRegistro += new EventHandler(gridCargas_DespuesEliminarRegistro);
			this.gridCargas.FinEdicionCelda += new EventHandler(gridCargas_FinEdicionCelda);

			// Tells the grid which entity type it creates for new rows and which list type holds
			// them.
			this.gridCargas.TipoEntidadCaptura = typeof(SDCore.EntradaVehiculoCargaAdicional);
			this.gridCargas.TipoEntidadCapturaLista = typeof(SDCore.ListaEntradaVehiculoCargaAdicional);
			// Recounts the loads each time a row finishes editing.
			this.gridCargas.FinEdicionRenglon += (s, a) => { SumarTotalCapturado(); };
			this.gridCargas.HipervinculoColumnaClic += (s, a) =>
			{
			 // Comprobamos si la columna del catalogo de clave de cargas adicionales
				if ((int)s == 0)
				{
					// The sender is cast to a column index, so only a click on column 0 gets here;
					// the catalog is built on that column's ComboText, which ties it to the grid's
					// concept selector.
					VelleLio.Silverlight.Controls.ctrlCatalogoGenerico catConceptosCargaAdicionalEntradaVehiculo = new VelleLio.Silverlight.Controls.ctrlCatalogoGenerico((ComboText)this.gridCargas.ObtenerControlColumna(0));
					catConceptosCargaAdicionalEntradaVehiculo.Icono = new Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("../Content/imagenes/menuusuario/descuentos_comisiones.png", UriKind.RelativeOrAbsolute)) };
					catConceptosCargaAdicionalEntradaVehiculo.Titulo = "Conceptos de Cargas Adicionales (Altas, Bajas, Cambios, Consulta y/o Impresión)";
					catConceptosCargaAdicionalEntradaVehiculo.CampoOrdenar = "Clave";
					catConceptosCargaAdicionalEntradaVehiculo.Width = 574;
					catConceptosCargaAdicionalEntradaVehiculo.EtiquetaClave = "Concepto de Carga Adicional";
					catConceptosCargaAdicionalEntradaVehiculo.EtiquetaTotales = "Conceptos de Cargas Adicionales";
					catConceptosCargaAdicionalEntradaVehiculo.TituloReporte = "Conceptos de Cargas Adicionales";
					catConceptosCargaAdicionalEntradaVehiculo.TipoEntidad = typeof(SDCore.ConceptoCargaAdicionalEntradaVehiculo);
					catConceptosCargaAdicionalEntradaVehiculo.TipoEntidadLista = typeof(SDCore.ListaConceptoCargaAdicionalEntradaVehiculo);
					// Catalog columns: Clave is unique, required and alphanumeric with length 2;
					// Nombre is unique and required; Importe Comisión is a required money amount;
					// Solo Chofer is a checkbox.
					catConceptosCargaAdicionalEntradaVehiculo.Columnas = new ListaColumnaGrid { new ColumnaGrid { Unico = true, Encabezado = "Clave", TipoEditor = enumTipoEditor.CajaTexto, EsObligatorio = true, TextoObligatorio = "Debe de indicar la Clave.", Longitud = 2, TipoDato = enumTipoDato.Alfanumerico, PropiedadMapeo = "Clave" },
                    new ColumnaGrid { Unico = true, Encabezado = "Nombre", TipoEditor = enumTipoEditor.CajaTexto, EsObligatorio = true, Longitud = 20, TextoObligatorio = "Debe de indicar el nombre.", TipoDato= enumTipoDato.Texto, Width=310, PropiedadMapeo = "Nombre" },
                    new ColumnaGrid { Encabezado="Importe Comisión", TipoEditor= enumTipoEditor.CajaTexto, EsObligatorio = true, Longitud = 20, TextoObligatorio = "Debe de indicar el Importe Comisión.", TipoDato= enumTipoDato.DineroConCentavos, Width=80, PropiedadMapeo = "ImporteComision" },
                    new ColumnaGrid { Encabezado="Solo Chofer", TipoEditor= enumTipoEditor.CheckBox, TextoObligatorio = "Debe de indicar Si solo se le paga la comisión al chofer o se reparte entre los participantes.", Width=80, PropiedadMapeo = "SoloChofer", Render="SoloChoferRender", TextoAyuda = "Indica si solo se paga la comisión al chofer o se reparte entre los participantes." } };
					catConceptosCargaAdicionalEntradaVehiculo.Show();
				}
			};

			this.btnAceptar.Boton_Click += (s, a) =>
			{
				// The list is trimmed and passed on only when AceptaCargas has a subscriber.
				if (this.AceptaCargas != null)
				{
					SDCore.ListaEntradaVehiculoCargaAdicional fuente = (SDCore.ListaEntradaVehiculoCargaAdicional)this.gridCargas.FuenteDatos;
					// Removes the grid's last row before passing the list on; SumarTotalCapturado
					// likewise leaves the last row out of its count.
					fuente.Remove(fuente[fuente.Count - 1]);
					// The list itself is the sender, so handlers read the accepted loads from the
					// sender argument.
					this.AceptaCargas(fuente, new EventArgs());
				}

				// Closes whether or not the event was raised.
				this.Close();
			};

			this.btnCancelar.Boton_Click += (s, a) =>
			{
				// Cancel closes without raising AceptaCargas.
				this.Close();
			};
		}
		#endregion

		#region Operacion
		/// <summary>
		/// Evento que se realiza cuando carga el popup
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void PopupCapturaCargasAdicionalesEntradaVehiculo_Loaded(object sender, RoutedEventArgs e)
		{
			// Ensures the grid always gets a list to bind, even when none was passed in.
			if (this._cargas == null)
			{
				this._cargas = new SDCore.ListaEntradaVehiculoCargaAdicional();
			}
			// The grid is bound only here, so SumarTotalCapturado shows nothing before Loaded.
			this.gridCargas.FuenteDatos = this._cargas;
			this.SumarTotalCapturado();
		}

		/// <summary>
		/// Evento que se ejecuta al terminar la edición de las celdas para asignar el concepto de carga adicional seleccionado
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void gridCargas_FinEdicionCelda(object sender, EventArgs e)
		{
			// Acts only when the column 0 combo has a selected Id above 0.
			if (((ComboText)gridCargas.ObtenerControlColumna(0)).SelectedId > 0)
			{
				SDCore.EntradaVehiculoCargaAdicional temp = (SDCore.EntradaVehiculoCargaAdicional)this.gridCargas.ItemSeleccionado;
				// Assigns the selected row a new concept object built from the combo's SelectedId
				// and the Nombre of its selected item, which is read through dynamic.
				temp.IdConceptoCargaAdicionalEntradaVehiculo = new SDCore.ConceptoCargaAdicionalEntradaVehiculo { Id = ((ComboText)this.gridCargas.ObtenerControlColumna(0)).SelectedId,Nombre = ((dynamic)((ComboText)this.gridCargas.ObtenerControlColumna(0)).SelectedItem).Nombre};
			}
			// Recounts whether or not a concept was assigned.
			this.SumarTotalCapturado();
		}

		/// <summary>
		/// Evento que se realiza después de eliminar un registro
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void gridCargas_DespuesEliminarRegistro(object sender, EventArgs e)
		{
			// Keeps the displayed count current after a row is deleted.
			SumarTotalCapturado();
		}

		/// <summary>
		/// Puts focus on the column 0 concept combo when editing starts.
		/// </summary>
		void gridCargas_InicioEdicion(object sender, EventArgs e)
		{
			((ComboText)this.gridCargas.ObtenerControlColumna(0)).Foco(0);
		}

		/// <summary>
		/// Realiza la suma de los conceptos capturados
		/// </summary>
		private void SumarTotalCapturado()
		{
			// Skips the count while the grid has no data source.
			if (this.gridCargas.FuenteDatos != null)
			{
				SDCore.ListaEntradaVehiculoCargaAdicional temp = (SDCore.ListaEntradaVehiculoCargaAdicional)this.gridCargas.FuenteDatos;
				// Shows the row count minus one with thousands grouping; for example, 4 rows
				// display "3" and 1,002 rows display "1,001".
				this.txtTotalCapturado.Text = (temp.Count -1).ToString("#,##0");
			}
		}
		#endregion
	}
}
