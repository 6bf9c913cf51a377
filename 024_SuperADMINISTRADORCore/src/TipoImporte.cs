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

    /// <summary>
    /// The amount keys (Clave) of an accounting-entry rule of a cheque template that
    /// TesoreriaController reads: the cheque amount, its VAT, the total. The catalogue itself is
    /// in no part; the cheque-template screen (015 PopupAsientoContablePoliza) offers the keys
    /// 15, 45, 49, ...: these are its first three, in the order the controller reads them.
    /// </summary>
    public enum Enum
    {
      Cheque = 15,
      IVA = 45,
      Total = 49
    }
  }
}
