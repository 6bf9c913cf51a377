/*
 * Holds a treasury income or expense concept: an id, a key, a long name and a short name, a
 * concept type and generic information. Every setter raises a change notification with the
 * property name. TipoConcepto and InformacionGenerica start null because the constructor sets
 * nothing. ListaConceptoIngresoEgresoTesoreria is an ObservableCollection of these records.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
  public class ConceptoIngresoEgresoTesoreria : PropertyChange
  {
    int _id;
    int _clave;
    String _nombre;
    String _nombreCorto;
    TipoConceptoIngresoEgresoTesoreria _tipoConcepto;
    InformacionGenerica _informacionGenerica;

    public ConceptoIngresoEgresoTesoreria()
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

    public int Clave 
    {
      get { return _clave; }
      set
      {
        _clave = value;
        RaisePropertyChange("Clave");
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

    public String NombreCorto 
    {
      get { return _nombreCorto; }
      set
      {
        _nombreCorto = value;
        RaisePropertyChange("NombreCorto");
      }
    }

    public TipoConceptoIngresoEgresoTesoreria TipoConcepto 
    {
      get { return _tipoConcepto; }
      set
      {
        _tipoConcepto = value;
        RaisePropertyChange("TipoConcepto");
      }
    }

    public InformacionGenerica InformacionGenerica 
    {
      get { return _informacionGenerica; }
      set
      {
        _informacionGenerica = value;
        RaisePropertyChange("InformacionGenerica");
      }
    }
  }

  public class ListaConceptoIngresoEgresoTesoreria : ObservableCollection<ConceptoIngresoEgresoTesoreria>
  {
    public ListaConceptoIngresoEgresoTesoreria()
    {
    }
  }
}
