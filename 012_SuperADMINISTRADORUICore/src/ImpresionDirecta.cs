/*
 * Holds one direct-print entry: an id, the user's id, a path string, a printed flag and a logo
 * string. Every setter raises a change notification with the property name. Impresa starts false,
 * and both strings start null. ListaImpresionDirecta is an ObservableCollection of these entries.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
  public class ImpresionDirecta : PropertyChange
  {
    /// <summary>
    /// The id is a long, while IdUsuario is an int.
    /// </summary>
    long _id;
    int _idUsuario;
    string _ruta;
    bool _impresa;
    string _logotipo;

    public ImpresionDirecta()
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

    public int IdUsuario 
    {
      get { return _idUsuario; }
      set
      {
        _idUsuario = value;
        RaisePropertyChange("IdUsuario");
      }
    }

    public string Ruta 
    {
      get { return _ruta; }
      set
      {
        _ruta = value;
        RaisePropertyChange("Ruta");
      }
    }

    public bool Impresa 
    {
      get { return _impresa; }
      set
      {
        _impresa = value;
        RaisePropertyChange("Impresa");
      }
    }

    public string Logotipo 
    {
      get { return _logotipo; }
      set
      {
        _logotipo = value;
        RaisePropertyChange("Logotipo");
      }
    }
  }

  public class ListaImpresionDirecta : ObservableCollection<ImpresionDirecta>
  {
    public ListaImpresionDirecta()
    {
    }
  }
}
