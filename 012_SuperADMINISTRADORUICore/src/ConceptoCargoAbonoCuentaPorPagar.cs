/*
 * Describes charge and credit concepts for accounts payable, in a full form and a smaller DTO
 * form, plus an observable list of the full form. Both classes raise a change notification from
 * every setter. The full form adds a clase, a contra-movement string and generic information; the
 * DTO keeps only Id, Clave, Nombre and NombreCorto. Each class has a second constructor that takes
 * an id.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
  public class ConceptoCargoAbonoCuentaPorPagar : PropertyChange
  {
    int _id;
    int _clave;
    String _nombre;
    String _nombreCorto;
    ClaseCargoAbonoCuentaPorPagar _clase;
    String _contraMovimiento;
    InformacionGenerica _informacionGenerica;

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

    /// <summary>
    /// Nombre is the only member in this class that carries the DataMember attribute.
    /// </summary>
    [DataMember]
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

    /// <summary>
    /// This starts null, because neither constructor sets it.
    /// </summary>
    public ClaseCargoAbonoCuentaPorPagar Clase 
    {
      get { return _clase; }
      set
      {
        _clase = value;
        RaisePropertyChange("Clase");
      }
    }

    public String ContraMovimiento 
    {
      get { return _contraMovimiento; }
      set
      {
        _contraMovimiento = value;
        RaisePropertyChange("ContraMovimiento");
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

    public ConceptoCargoAbonoCuentaPorPagar()
    {
    }

    /// <summary>
    /// Assigns through the property rather than the field, so a notification for "Id" is raised
    /// while the object is being built.
    /// </summary>
    public ConceptoCargoAbonoCuentaPorPagar(int id)
    {
      this.Id = id;
    }
  }

  /// <summary>
  /// Offers a subset of ConceptoCargoAbonoCuentaPorPagar with no links to other objects, and no
  /// code here converts between the two classes. As in the full form, Nombre is the only member
  /// with DataMember.
  /// </summary>
  public class ConceptoCargoAbonoCuentaPorPagarDTO : PropertyChange
  {
    int _id;
    int _clave;
    String _nombre;
    String _nombreCorto;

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

    [DataMember]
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
    public ConceptoCargoAbonoCuentaPorPagarDTO()
    {
    }

    /// <summary>
    /// Like the full form, the id is set through the property, so a notification is raised.
    /// </summary>
    public ConceptoCargoAbonoCuentaPorPagarDTO(int id)
    {
      this.Id = id;
    }
  }

  public class ListaConceptoCargoAbonoCuentaPorPagar : ObservableCollection<ConceptoCargoAbonoCuentaPorPagar>
  {
    public ListaConceptoCargoAbonoCuentaPorPagar()
    {
    }
  }
}
