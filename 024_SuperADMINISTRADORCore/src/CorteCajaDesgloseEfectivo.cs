/*
 * Records one cash entry of a CorteCajaGeneral: an amount, a note, a kind, an optional date and a
 * confirmation id, plus a link back to that cut.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
  /// <summary>
  /// Serialization takes the six DataMember properties. CorteCaja has no attribute, so the back
  /// link is not sent and is null after deserializing.
  /// </summary>
  [DataContract]
  public class CorteCajaDesgloseEfectivo
  {
    private long _id;
    private decimal _importe;
    private string _observaciones;
    private TipoEntregaParcial _tipo;
    private DateTime? _fecha;
    private long _idConfirmacion;
    private CorteCajaGeneral _corteCaja;

    [DataMember]
    public long Id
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
    public decimal Importe
    {
      get
      {
        return this._importe;
      }
      set
      {
        this._importe = value;
      }
    }

    [DataMember]
    public string Observaciones
    {
      get
      {
        return this._observaciones;
      }
      set
      {
        this._observaciones = value;
      }
    }

    [DataMember]
    public TipoEntregaParcial Tipo
    {
      get
      {
        return this._tipo;
      }
      set
      {
        this._tipo = value;
      }
    }

    /// <summary>
    /// Nullable, so an entry can exist with no date. A fresh instance holds null.
    /// </summary>
    [DataMember]
    public DateTime? Fecha
    {
      get
      {
        return this._fecha;
      }
      set
      {
        this._fecha = value;
      }
    }

    [DataMember]
    public long IdConfirmacion
    {
      get
      {
        return this._idConfirmacion;
      }
      set
      {
        this._idConfirmacion = value;
      }
    }

    /// <summary>
    /// Virtual, so a derived type may override it. The setter keeps the given reference without any
    /// check.
    /// </summary>
    public virtual CorteCajaGeneral CorteCaja
    {
      get
      {
        return this._corteCaja;
      }
      set
      {
        this._corteCaja = value;
      }
    }
  }
}
