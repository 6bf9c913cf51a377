/*
 * Shows a grid of partial deliveries so the user can choose how much of each to use against an
 * available amount. A row counts as chosen once its Tipo is set, which happens when the user picks
 * a value in the first column's combo. The label is recomputed from the available amount minus the
 * chosen rows' Utilizado. Accept only closes when that sum fits within the available amount.
 * CerroVentana then carries the chosen rows as its sender; Cancel raises it with a null sender
 * instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
  public partial class PopupCorteCajaUtilizadoParciales : VelleLio.Silverlight.Controls.Popup
  {

    public event EventHandler CerroVentana;
    private decimal _importeDisponible=0;


    public PopupCorteCajaUtilizadoParciales(ListaEntregasParcialesaCajaGeneralUtilizado lista, decimal importeDisponible)
    {
      this.InitializeComponent();

      // Subscribers can tell cancel from accept only by the sender: null here, a list on accept.
      this.btnCancelar.Boton_Click += (s, a) => { this.Close(); CerroVentana(null, new EventArgs()); };

      this.btnAceptar.Boton_Click += (s, a) =>
        {
          // Equality passes: with 1,000 available, rows using 600 and 400 are accepted, while 600
          // and 401 show the warning and keep the popup open.
          if (ObtenerTotalSeleccionados() <= _importeDisponible)
          {
            this.Close();
            CerroVentana(ObtenerSeleccionados(), new EventArgs());
          }
          else
          {

            CajaAlerta.Mostrar("El importe utilizado es mayor que la parcialidad, verifique.", enumTipoAlerta.Advertencia);
          }
        };

      this.gridDetalle.TipoEntidadCaptura = typeof(EntregasParcialesaCajaGeneralUtilizado);
      this.gridDetalle.TipoEntidadCapturaLista = typeof(ListaEntregasParcialesaCajaGeneralUtilizado);

      this.gridDetalle.FinEdicionCelda += (s, a) =>
        {

          // The sender is an object array whose second element is the edited column index.
          var Columna = ((object[])s)[1];

          // Only column 0 holds the type combo; edits in other columns leave Tipo untouched.
          if ((Int32)Columna == 0)
          {
            var comboTipoCorte = (ComboText)gridDetalle.ObtenerControlColumna(0);
            var item = ((EntregasParcialesaCajaGeneralUtilizado)gridDetalle.ItemSeleccionado);

            // A new TipoEntregaParcial is built from the combo's id and name rather than reusing
            // the combo item, so the row gets its own instance.
            var tipo = new TipoEntregaParcial() { Id = comboTipoCorte.SelectedId };
            tipo.Nombre = comboTipoCorte.SelectedItem.Nombre;

            item.Tipo = tipo;
          }
        };

      // Totals are refreshed one second after a row edit ends, presumably so the edited value has
      // been committed to the data list first.
      this.gridDetalle.FinEdicionRenglon += (s, a) => { VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000, (s2, a2) => { ColocarTotales(); }); }; 

      // The grid is given its rows before the totals are computed, because the total reads back
      // from the grid's list.
      this.gridDetalle.FuenteDatos = lista;

      _importeDisponible = importeDisponible;

      ColocarTotales();

      this.Loaded += PopupCorteCajaUtilizadoParciales_Loaded;
    }

    void PopupCorteCajaUtilizadoParciales_Loaded(object sender, RoutedEventArgs e)
    {
      this.btnAceptar.Foco(50);
    }

    private decimal ObtenerTotalSeleccionados()
    {
      decimal result = 0;

      // Rows without a Tipo are ignored, so an unchosen row with a Utilizado amount never counts
      // against the available amount.
      foreach (EntregasParcialesaCajaGeneralUtilizado item in gridDetalle.ObtenerListaDatos())
      {
          if (item.Tipo != null)
          {
            result = result + item.Utilizado;
          }   
      }

      return result;
    }

    private void ColocarTotales()
    {
      // Example: 1,000 available and chosen rows of 300 and 450 display "Disponible 250.00".
      lblImporte1.Text = "Disponible " + (_importeDisponible - ObtenerTotalSeleccionados()).ToString("#,##.00");    
    }

    private ListaEntregasParcialesaCajaGeneralUtilizado ObtenerSeleccionados()
    {
      ListaEntregasParcialesaCajaGeneralUtilizado result = new ListaEntregasParcialesaCajaGeneralUtilizado();

      foreach (EntregasParcialesaCajaGeneralUtilizado item in gridDetalle.ObtenerListaDatos())
      {
          
          if (item.Tipo != null)
          {

            result.Add(item);
          }

      }

      return result;
    }
  }
}
