namespace SuperADMINISTRADOR.Core
{
  /// <summary>
  /// Id, code and name carrier without contract attributes.
  /// </summary>
  public class TipoImporte
  {
    private int _id;
    private int _clave;
    private string _nombre;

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
  }
}
