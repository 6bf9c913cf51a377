/*
 * Holds one quote contact: an id, a selection flag, an e-mail, a name and a comment, plus links to
 * a Cliente and a Prospecto. Each property just stores and returns its own field.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
  /// <summary>
  /// Under DataContract only the five DataMember properties are serialized. Cliente and Prospecto
  /// are left out, so a deserialized contact has both of them null.
  /// </summary>
  [DataContract]
  public class ContactoCotizacion
  {
    private int _id;
    private bool _seleccionado;
    private string _correo;
    private string _nombre;
    private string _comentario;
    private Cliente _cliente;
    private Prospecto _prospecto;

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
    public bool Seleccionado
    {
      get
      {
        return this._seleccionado;
      }
      set
      {
        this._seleccionado = value;
      }
    }

    [DataMember]
    public string Correo
    {
      get
      {
        return this._correo;
      }
      set
      {
        this._correo = value;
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
    public string Comentario
    {
      get
      {
        return this._comentario;
      }
      set
      {
        this._comentario = value;
      }
    }

    /// <summary>
    /// Cliente and Prospecto are independent references. Either, both or neither may be set.
    /// </summary>
    public Cliente Cliente
    {
      get
      {
        return this._cliente;
      }
      set
      {
        this._cliente = value;
      }
    }

    public Prospecto Prospecto
    {
      get
      {
        return this._prospecto;
      }
      set
      {
        this._prospecto = value;
      }
    }
  }
}
