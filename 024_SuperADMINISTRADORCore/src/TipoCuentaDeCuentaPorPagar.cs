/*
 * A serializable account type made of an id, a key, a name and an ImporteTomar string.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
  [DataContract]
  public class TipoCuentaDeCuentaPorPagar
  {
    private int _id;
    private int _clave;
    private string _nombre;
    /// <summary>
    /// ImporteTomar is free text. Nothing here checks or converts it.
    /// </summary>
    private string _importeTomar;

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
    public string ImporteTomar
    {
      get
      {
        return this._importeTomar;
      }
      set
      {
        this._importeTomar = value;
      }
    }

    /// <summary>
    /// Sets only Id, so Clave stays 0 and both strings stay null.
    /// </summary>
    public TipoCuentaDeCuentaPorPagar(int id)
    {
      this.Id = id;
    }

    public TipoCuentaDeCuentaPorPagar()
    {
    }
  }
}
