/*
 * Stores a temporary purchase record: an id, two text labels and two flags for whether the
 * quantity and the price may be changed. It does not derive from PropertyChange, so its setters
 * only store values. Both flags start false and both labels start null. ListaCompraTemporal is an
 * ObservableCollection of these records.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
  public class CompraTemporal
  {
    int _id;
    String _etiqueta1;
    String _etiqueta2;
    Boolean _cambiarCantidad;
    Boolean _cambiarPrecio;

    public int Id 
    {
      get { return _id; }
      set
      {
        _id = value;

      }
    }

    public String Etiqueta1 
    {
      get { return _etiqueta1; }
      set
      {
        _etiqueta1 = value;

      }
    }

    public String Etiqueta2 
    {
      get { return _etiqueta2; }
      set
      {
        _etiqueta2 = value;

      }
    }

    public Boolean CambiarCantidad 
    {
      get { return _cambiarCantidad; }
      set
      {
        _cambiarCantidad = value;

      }
    }

    public Boolean CambiarPrecio 
    {
      get { return _cambiarPrecio; }
      set
      {
        _cambiarPrecio = value;

      }
    }
  }

  public class ListaCompraTemporal : ObservableCollection<CompraTemporal>
  {
    public ListaCompraTemporal()
    {
    }
  }
}
