/*
 * Stores the Id, Clave and Nombre of a policy class. It does not derive from PropertyChange, so
 * its setters only store values and raise no notifications. The list type is an
 * ObservableCollection of these records.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
  public class ClasePoliza
  {
    int _id;
    int _clave;
    String _nombre;

    public int Id 
    {
      get { return _id; }
      set
      {
        _id = value;

      }
    }

    public int Clave 
    {
      get { return _clave; }
      set
      {
        _clave = value;

      }
    }

    public String Nombre 
    {
      get { return _nombre; }
      set
      {
        _nombre = value;

      }
    }
  }

  public class ListaClasePoliza : ObservableCollection<ClasePoliza>
  {
    public ListaClasePoliza()
    {
    }
  }
}
