/*
 * Holds one row of a tonnage report: company, branch, vehicle and driver, each as a key and a
 * name, followed by date, series, folio and weight. Every setter raises a change notification with
 * the property name. All text fields start null and Kilos starts at 0. No list type for these rows
 * is declared in this file.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Core
{
  public class rptToneladaCargaEntrega : PropertyChange
  {
    string _empresaClave;
    string _empresaNombre;
    string _sucursalClave;
    string _sucursalNombre;
    string _vehiculoClave;
    string _vehiculoNombre;
    string _choferClave;
    string _choferNombre;
    /// <summary>
    /// Fecha and Folio are strings, so any sorting on them is by text rather than by date or
    /// number. For example, folio "10" sorts before "9".
    /// </summary>
    string _fecha;
    string _serie;
    string _folio;
    /// <summary>
    /// Kilos is the only numeric field, and the setter does not check its sign or range.
    /// </summary>
    decimal _kilos;
    public String EmpresaClave
    {
      get { return _empresaClave; }
      set
      {
        _empresaClave = value;
        
        RaisePropertyChange("EmpresaClave");
      }
    }

    public String EmpresaNombre
    {
      get { return _empresaNombre; }
      set
      {
        _empresaNombre = value;
        
        RaisePropertyChange("EmpresaNombre");
      }
    }

    public String SucursalClave
    {
      get { return _sucursalClave; }
      set
      {
        _sucursalClave = value;
        
        RaisePropertyChange("SucursalClave");
      }
    }

    public String SucursalNombre
    {
      get { return _sucursalNombre; }
      set
      {
        _sucursalNombre = value;
        
        RaisePropertyChange("SucursalNombre");
      }
    }

    public String VehiculoClave
    {
      get { return _vehiculoClave; }
      set
      {
        _vehiculoClave = value;
        
        RaisePropertyChange("VehiculoClave");
      }
    }

    public String VehiculoNombre
    {
      get { return _vehiculoNombre; }
      set
      {
        _vehiculoNombre = value;
        
        RaisePropertyChange("VehiculoNombre");
      }
    }

    public String ChoferClave
    {
      get { return _choferClave; }
      set
      {
        _choferClave = value;
        
        RaisePropertyChange("ChoferClave");
      }
    }

    public String ChoferNombre
    {
      get { return _choferNombre; }
      set
      {
        _choferNombre = value;
        
        RaisePropertyChange("ChoferNombre");
      }
    }
    
    public String Fecha
    {
      get { return _fecha; }
      set
      {
        _fecha = value;
        
        RaisePropertyChange("Fecha");
      }
    }
    
    public String Serie
    {
      get { return _serie; }
      set
      {
        _serie = value;
        
        RaisePropertyChange("Serie");
      }
    }
    
    public String Folio
    {
      get { return _folio; }
      set
      {
        _folio = value;
        
        RaisePropertyChange("Folio");
      }
    }

    public decimal Kilos
    {
      get { return _kilos; }
      set
      {
        _kilos = value;
        
        RaisePropertyChange("Kilos");
      }
    }
  }
}
