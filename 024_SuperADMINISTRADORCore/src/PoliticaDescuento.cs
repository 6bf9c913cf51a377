/*
 * Describes a discount policy: a key, a name, an active flag, a UsuarioDTO, its detail lines, the
 * assigned lists as text, its branches and a fixed-price flag. Every property stores and returns
 * its field as it is. No constructor is declared, so both lists start null and Activo and
 * PrecioFijo start false.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
  [DataContract]
  public class PoliticaDescuento
  {
    private int _id;
    private int _clave;
    private string _nombre;
    private bool _activo;
    private UsuarioDTO _usuario;
    /// <summary>
    /// The getter returns the stored list itself, so edits made through it change this policy's
    /// details directly.
    /// </summary>
    private IList<PoliticaDescuentoDetalle> _politicaDescuentoDetalle;
    /// <summary>
    /// ListasAsignadas is a single string, not a collection. This class neither parses nor checks
    /// its format.
    /// </summary>
    private string _listasAsignadas;
    /// <summary>
    /// Sucursales starts null and is kept by reference. The same SucursalDTO objects may appear in
    /// several policies.
    /// </summary>
    private IList<SucursalDTO> _sucursales;
    private bool _precioFijo;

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
    public bool Activo
    {
      get
      {
        return this._activo;
      }
      set
      {
        this._activo = value;
      }
    }

    [DataMember]
    public UsuarioDTO Usuario
    {
      get
      {
        return this._usuario;
      }
      set
      {
        this._usuario = value;
      }
    }

    [DataMember]
    public IList<PoliticaDescuentoDetalle> PoliticaDescuentoDetalle
    {
      get
      {
        return this._politicaDescuentoDetalle;
      }
      set
      {
        this._politicaDescuentoDetalle = value;
      }
    }

    [DataMember]
    public string ListasAsignadas
    {
      get
      {
        return this._listasAsignadas;
      }
      set
      {
        this._listasAsignadas = value;
      }
    }

    [DataMember]
    public IList<SucursalDTO> Sucursales
    {
      get
      {
        return this._sucursales;
      }
      set
      {
        this._sucursales = value;
      }
    }

    /// <summary>
    /// A plain flag that starts false. Nothing in this class ties it to Activo or to the detail
    /// lines.
    /// </summary>
    [DataMember]
    public bool PrecioFijo
    {
      get
      {
        return this._precioFijo;
      }
      set
      {
        this._precioFijo = value;
      }
    }
  }
}
