/*
 * Defines c_Aduana, a serializable record with an integer Id, a Nombre and a Clave. Clave is kept
 * as a string, so leading zeros and non-digit keys are preserved exactly as given.
 */
namespace SuperADMINISTRADOR.Core
{
  [System.Runtime.Serialization.DataContractAttribute()]
  public class c_Aduana
  {
    private int _id;

    private string _clave;

    private string _nombre;

    [System.Runtime.Serialization.DataMemberAttribute()]
    public int Id
    {
      get { return this._id; }
      set { this._id = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Clave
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
}
