/*
 * Holds one report row with the report name, company and year, all as strings, and raises a change
 * notification from each setter. ListarptControlGloablUI is an ObservableCollection of these rows.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
  public class rptControlGloablUI : PropertyChange
  {
    String _nombreReportes;
    String _empresa;
    /// <summary>
    /// The year is kept as text, so it is neither parsed nor range-checked here.
    /// </summary>
    String _anio;

    public rptControlGloablUI()
    {
    }

    public String NombreReportes 
    {
      get { return _nombreReportes; }
      set
      {
        _nombreReportes = value;
        RaisePropertyChange("NombreReportes");
      }
    }

    public String Empresa 
    {
      get { return _empresa; }
      set
      {
        _empresa = value;
        RaisePropertyChange("Empresa");
      }
    }

    public String Anio 
    {
      get { return _anio; }
      set
      {
        _anio = value;
        RaisePropertyChange("Anio");
      }
    }
  }
  
  public class ListarptControlGloablUI : ObservableCollection<rptControlGloablUI>
  {
    public ListarptControlGloablUI()
    {
    }
  }
}
