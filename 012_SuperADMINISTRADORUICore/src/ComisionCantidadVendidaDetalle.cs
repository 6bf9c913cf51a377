/*
 * Holds one commission line: the parent ComisionCantidadVendida, an article type and a decimal
 * commission. It also offers read-only text versions for display.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
  public class ComisionCantidadVendidadDetalle : PropertyChange
  {
    long _id;
    ComisionCantidadVendida _comisionCantidadVendida;
    TipoArticulo _tipoArticulo;
    decimal _comision;

    public ComisionCantidadVendidadDetalle()
    {
    }

    public long Id 
    {
      get { return _id; }
      set
      {
        _id = value;
        RaisePropertyChange("Id");
      }
    }

    public ComisionCantidadVendida ComisionCantidadVendida 
    {
      get { return _comisionCantidadVendida; }
      set
      {
        _comisionCantidadVendida = value;
        RaisePropertyChange("ComisionCantidadVendida");
      }
    }

    public TipoArticulo TipoArticulo 
    {
      get { return _tipoArticulo; }
      set
      {
        _tipoArticulo = value;
        RaisePropertyChange("TipoArticulo");
      }
    }

    public decimal Comision 
    {
      get { return _comision; }
      set
      {
        _comision = value;
        RaisePropertyChange("Comision");
      }
    }

    /// <summary>
    /// Returns "" when no article type is set, otherwise that type's Nombre. The empty setter
    /// discards anything written to it, for example by a two-way binding. Setting TipoArticulo
    /// raises only "TipoArticulo", with no notification under this name.
    /// </summary>
    public String TipoArticuloRender 
    {
      get {
        string valor = "";
        if (this.TipoArticulo != null)
        {
          valor = this.TipoArticulo.Nombre;
        }
        return valor; }
      set { }
    }

    public String ComisionRender 
    {
      // Uses the current culture's separators with two fixed decimals; for example, 1234.5 gives
      // "1,234.50" under en-US.
      get { return Comision.ToString("#,##0.00"); }
      set { }
    }
  }

  public class ListaComisionCantidadVendidadDetalle : ObservableCollection<ComisionCantidadVendidadDetalle>
  {
    public ListaComisionCantidadVendidadDetalle()
    {
    }
  }
}
