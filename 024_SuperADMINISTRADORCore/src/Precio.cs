/*
 * A serializable price entry: an id, a key, a name, a decimal amount named ListaPrecio and a type
 * name.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
  [DataContract]
  public class Precio
  {
    private int _id;
    private int _clave;
    private string _nombre;
    /// <summary>
    /// This ListaPrecio is a decimal amount. It has no tie to the ListaPrecio collection class.
    /// </summary>
    private decimal _listaPrecio;
    private string _tipoNombre;

    [DataMember]
    public int Id
    {
      get
      {
        return this._id;
      }
      set
      {
        this._id = value;
      }
    }

    [DataMember]
    public int Clave
    {
      get
      {
        return this._clave;
      }
      set
      {
        this._clave = value;
      }
    }

    [DataMember]
    public string Nombre
    {
      get
      {
        return this._nombre;
      }
      set
      {
        this._nombre = value;
      }
    }

    [DataMember]
    public decimal ListaPrecio
    {
      get
      {
        return this._listaPrecio;
      }
      set
      {
        this._listaPrecio = value;
      }
    }

    [DataMember]
    public string TipoNombre
    {
      get
      {
        return this._tipoNombre;
      }
      set
      {
        this._tipoNombre = value;
      }
    }

    public Precio()
    {
    }

    /// <summary>
    /// Sets Id through the property, leaving Clave and ListaPrecio at 0 and both strings null.
    /// </summary>
    public Precio(int id)
    {
      this.Id = id;
    }
  }
}
