/*
 * A catalogue entry made of an id, a key and a name. All three properties are virtual and marked
 * DataMember, so derived types may override them and serialization includes each one.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
  [DataContract]
  public class Esquema
  {
    private int _id;
    private int _clave;
    private string _nombre;

    [DataMember]
    public virtual int Id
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
    public virtual int Clave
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
    public virtual string Nombre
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
  }
}
