/*
 * Defines PolizaGenerarContenido, a serializable Id, integer Clave and Nombre, and
 * ListaPolizaGenerarContenido, an ObservableCollection of them that adds no members and raises
 * change notifications when items are added or removed.
 */
namespace SuperADMINISTRADOR.Core
{
  [System.Runtime.Serialization.DataContractAttribute()]
  public class PolizaGenerarContenido
  {
    private int _id;

    private int _clave;

    private string _nombre;

    [System.Runtime.Serialization.DataMemberAttribute()]
    public int Id
    {
      get { return this._id; }
      set { this._id = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public int Clave
    {
      get { return this._clave; }
      set { this._clave = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Nombre
    {
      get { return this._nombre; }
      set { this._nombre = value; }
    }
  }

  public class ListaPolizaGenerarContenido : System.Collections.ObjectModel.ObservableCollection<PolizaGenerarContenido>
  {
  }
}
