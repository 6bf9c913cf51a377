/*
 * Models discount control. A ControlDescuento has a name, a string listing the document types it
 * applies to, and a list of ControlDescuentoDetalle rows. Each row sets, for one line and one user
 * type, minimum and base percentages and whether selling below cost is allowed.
 * PrecioControlDescuento is a separate display row with auto-properties and formatted prices.
 * Every setter on ControlDescuento and ControlDescuentoDetalle raises a change notification;
 * PrecioControlDescuento raises none.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
  public class ControlDescuento : PropertyChange
  {
    int _id;
    String _nombre;
    String _tiposComprobantesAplica;
    /// <summary>
    /// No constructor creates this list, so Detalle is null until a caller assigns it.
    /// </summary>
    ListaControlDescuentoDetalle _detalle;

    public int Id 
    {
      get { return _id; }
      set
      {
        _id = value;
        RaisePropertyChange("Id");
      }
    }

    public String Nombre 
    {
      get { return _nombre; }
      set
      {
        _nombre = value;
        RaisePropertyChange("Nombre");
      }
    }

    public String TiposComprobantesAplica 
    {
      get { return _tiposComprobantesAplica; }
      set
      {
        _tiposComprobantesAplica = value;
        RaisePropertyChange("TiposComprobantesAplica");
      }
    }

    public ListaControlDescuentoDetalle Detalle 
    {
      get { return _detalle; }
      set
      {
        _detalle = value;
        RaisePropertyChange("Detalle");
      }
    }

    public ControlDescuento()
    {
    }
  }

  /// <summary>
  /// Uses plain auto-properties, so a bound view is not told when these values change.
  /// </summary>
  public class PrecioControlDescuento
  {


    public String Tipousuario
    {
      get;
      set;
    }
    public decimal PrecioMinimo
    {
      get;
      set;
    }

    public decimal PrecioBase
    {
      get;
      set;
    }

    public String PrecioMinimoRender
    {
      // Uses a "#,##0.00" format in the current culture, so 15 gives "15.00" under en-US; the
      // property has no setter, so bindings can only read it.
      get { return PrecioMinimo.ToString("#,##0.00"); }
    }

    public String PrecioBaseRender
    {
      get { return PrecioBase.ToString("#,##0.00"); }
    }


  }

  public class ListaPrecioControlDescuento : ObservableCollection<PrecioControlDescuento>
  {
    public ListaPrecioControlDescuento()
    {
    }
  }

  public class ControlDescuentoDetalle : PropertyChange
  {
    int _id;
    Linea _linea;
    Boolean _puedeVenderBajoCosto;
    TipoUsuario _tipoUsuario;
    decimal _porcentajeMinimo;
    decimal _porcentajeBase;
    /// <summary>
    /// This back-reference is stored separately from the parent's Detalle list. Adding a row to
    /// that list does not set it, so the caller keeps the two sides consistent.
    /// </summary>
    ControlDescuento _controlDescuento;

    public int Id 
    {
      get { return _id; }
      set
      {
        _id = value;
        RaisePropertyChange("Id");
      }
    }

    public Linea Linea 
    {
      get { return _linea; }
      set
      {
        _linea = value;
        RaisePropertyChange("Linea");
      }
    }

    public Boolean PuedeVenderBajoCosto 
    {
      get { return _puedeVenderBajoCosto; }
      set
      {
        _puedeVenderBajoCosto = value;
        RaisePropertyChange("PuedeVenderBajoCosto");
      }
    }

    public TipoUsuario TipoUsuario 
    {
      get { return _tipoUsuario; }
      set
      {
        _tipoUsuario = value;
        RaisePropertyChange("TipoUsuario");
      }
    }

    public decimal PorcentajeMinimo 
    {
      get { return _porcentajeMinimo; }
      set
      {
        _porcentajeMinimo = value;
        RaisePropertyChange("PorcentajeMinimo");
      }
    }

    public decimal PorcentajeBase 
    {
      get { return _porcentajeBase; }
      set
      {
        _porcentajeBase = value;
        RaisePropertyChange("PorcentajeBase");
      }
    }

    public ControlDescuento ControlDescuento 
    {
      get { return _controlDescuento; }
      set
      {
        _controlDescuento = value;
        RaisePropertyChange("ControlDescuento");
      }
    }

    public String PorcentajeBaseRender 
    {
      get { return PorcentajeBase.ToString("#,##0.00"); }
    }

    /// <summary>
    /// Despite its name, this formats PorcentajeMinimo, in the same "#,##0.00" format as
    /// PorcentajeBaseRender.
    /// </summary>
    public String DelRender 
    {
      get { return PorcentajeMinimo.ToString("#,##0.00"); }
    }

    public String LineaRender 
    {
      // Returns "" rather than null when no line is set. TipoUsuarioRender below follows the same
      // rule for the user type.
      get { if (this.Linea != null) { return this.Linea.Nombre; } return ""; }
    }

    public String TipoUsuarioRender 
    {
      get { if (this.TipoUsuario != null) { return this.TipoUsuario.Nombre; } return ""; }
    }
  }

  public class ListaControlDescuentoDetalle : ObservableCollection<ControlDescuentoDetalle>
  {
    public ListaControlDescuentoDetalle()
    {
    }
  }

  public class ListaControlDescuento : ObservableCollection<ControlDescuento>
  {
    public ListaControlDescuento()
    {
    }
  }
}
