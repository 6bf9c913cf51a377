/*
 * Holds one catalog entry with an int id, a string key, a description and a validity period given
 * by start and end dates. Every setter raises a change notification with the property name.
 * Listacp_RegistroISTMO is an ObservableCollection of these entries.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
  public class cp_RegistroISTMO : PropertyChange
  {
    int _id;
    string _clave;
    string _descripcion;
    /// <summary>
    /// Both dates start at DateTime.MinValue, and no code here checks that the start of validity
    /// falls on or before its end.
    /// </summary>
    DateTime _fechaInicioVigencia;
    DateTime _fechaFinVigencia;

    public cp_RegistroISTMO()
    {
    }

    public int Id 
    {
      get { return _id; }
      set
      {
        _id = value;
        RaisePropertyChange("Id");
      }
    }

    public string Clave 
    {
      get { return _clave; }
      set
      {
        _clave = value;
        RaisePropertyChange("Clave");
      }
    }

    public string Descripcion 
    {
      get { return _descripcion; }
      set
      {
        _descripcion = value;
        RaisePropertyChange("Descripcion");
      }
    }

    public DateTime FechaInicioVigencia 
    {
      get { return _fechaInicioVigencia; }
      set
      {
        _fechaInicioVigencia = value;
        RaisePropertyChange("FechaInicioVigencia");
      }
    }

    public DateTime FechaFinVigencia 
    {
      get { return _fechaFinVigencia; }
      set
      {
        _fechaFinVigencia = value;
        RaisePropertyChange("FechaFinVigencia");
      }
    }
  }

  public class Listacp_RegistroISTMO : ObservableCollection<cp_RegistroISTMO>
  {
    public Listacp_RegistroISTMO()
    {
    }
  }
}
