/*
 * Holds a customer record as a flat set of get/set properties, each backed by its own private
 * field, with no checks, conversion or change notification. Values go in through the setters and
 * come out unchanged. Reference-typed values such as lists, users and catalogue objects are kept
 * as the same reference the caller passed, so later edits to that object show through. A new
 * instance needs no setup: its fields hold their defaults, and only NombreTimbrar starts as an
 * empty string. ClienteCabecera points to another ClienteDTO, so records can link together.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
  public class ClienteDTO
  {
    /// <summary>
    /// Each backing field is written only by its own property setter, or for _id also by the
    /// one-argument constructor. No member reads one field to compute another.
    /// </summary>
    private TipoCliente _tipo;
    private int _id;
    private int _clave;
    private string _nombre;
    private TotalReporte _totalReporte;
    private UsuarioDTO _vendedorAsignado;
    private UsuarioDTO _vendedorAsignado2;
    /// <summary>
    /// _contactos and _contactosCotizacion start null, and nothing in this class creates them. Code
    /// that adds items must assign a list first.
    /// </summary>
    private IList<Contacto> _contactos;
    private Direccion _direccion;
    private string _rfc;
    private string _curp;
    private bool _ivaIncluido;
    private TipoPersonaSAT _tiposPersonasSAT;
    private Grupo _grupo;
    private MetodoPago _metodoPago;
    private bool _noCalcularIva;
    private string _addenda;
    private string _numeroCuenta;
    private string _numeroCuenta2;
    private string _numeroCuenta3;
    private Banco _banco;
    private bool _suspenderCredito;
    /// <summary>
    /// The two limits are nullable decimals, so an unset limit (null) stays distinct from a limit
    /// of 0. The other decimal fields, _importeVenta and _margenMinimo, default to 0.
    /// </summary>
    private decimal? _limiteVenta;
    private decimal? _limiteCredito;
    private ListaDePrecio _listaDePrecio;
    private ListaDePrecio _listaDePrecio2;
    private string _codigoNomina;
    private bool _usarLayout;
    private string _descuento;
    private string _nombreCorto;
    /// <summary>
    /// The setter accepts any instance here, including this one. Code that follows ClienteCabecera
    /// repeatedly must therefore bound the walk itself.
    /// </summary>
    private ClienteDTO _clienteCabecera;
    private bool _aplicarDescuentoGlobal;
    private ClaseCliente _clase;
    private string _datosContactoUno;
    private string _codigoRutaVenta;
    private decimal _importeVenta;
    private InformacionGenerica _informacionGenerica;
    private bool _noPermitirMovimientosDeAnticipo;
    private UsuarioDTO _cobrador;
    private c_UsoCFDI _usoCFDI;
    private Moneda _monedaNormalVenta;
    private string _numeroCuentaBanco;
    private TipoCalculoIVA _tipoCalculoIva;
    private bool _noValidarCredito;
    private c_RegimenFiscal _regimenSAT;
    private string _codigoContable2;
    private string _codigoContable3;
    private string _codigoContable4;
    private string _codigoContable5;
    private string _codigoContable6;
    private string _codigoContable7;
    private string _codigoContable8;
    private string _codigoContable9;
    private string _centroCosto;
    private string _referenciaBancaria;
    private decimal _margenMinimo;
    private int _diasParaVencimientodePedidos;
    private bool _solicitaDepartamento;
    private string _codigoTarjetaPuntos;
    private IList<ContactoCotizacion> _contactosCotizacion;
    private string _telefonosCRM;
    private string _correosCRM;
    private Moneda _moneda2;
    private MetodoPago _metodoPago2;
    private string _codigoContable;
    private FormaPago _formaPago;
    private Region _region;
    /// <summary>
    /// This is the only field with an initializer. A fresh record returns an empty string from
    /// NombreTimbrar, while every other string property returns null until it is set.
    /// </summary>
    private string _nombreTimbrar = "";

    [DataMember]
    public TipoCliente Tipo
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
    /// NoValidarCredito and SuspenderCredito are separate flags that both start false. Setting one
    /// leaves the other unchanged.
    /// </summary>
    [DataMember]
    public bool NoValidarCredito
    {
      get
      {
        return this._noValidarCredito;
      }
      set
      {
        this._noValidarCredito = value;
      }
    }

    [DataMember]
    public TipoCalculoIVA TipoCalculoIva
    {
      get
      {
        return this._tipoCalculoIva;
      }
      set
      {
        this._tipoCalculoIva = value;
      }
    }

    [DataMember]
    public c_RegimenFiscal RegimenSAT
    {
      get
      {
        return this._regimenSAT;
      }
      set
      {
        this._regimenSAT = value;
      }
    }

    [DataMember]
    public string NombreTimbrar
    {
      get
      {
        return this._nombreTimbrar;
      }
      set
      {
        this._nombreTimbrar = value;
      }
    }

    /// <summary>
    /// CodigoContable2 through CodigoContable9 are eight independent strings alongside
    /// CodigoContable. None falls back to another when it is null.
    /// </summary>
    [DataMember]
    public string CodigoContable2
    {
      get
      {
        return this._codigoContable2;
      }
      set
      {
        this._codigoContable2 = value;
      }
    }

    [DataMember]
    public string CodigoContable3
    {
      get
      {
        return this._codigoContable3;
      }
      set
      {
        this._codigoContable3 = value;
      }
    }

    [DataMember]
    public string CodigoContable4
    {
      get
      {
        return this._codigoContable4;
      }
      set
      {
        this._codigoContable4 = value;
      }
    }

    [DataMember]
    public string CodigoContable5
    {
      get
      {
        return this._codigoContable5;
      }
      set
      {
        this._codigoContable5 = value;
      }
    }

    [DataMember]
    public string CodigoContable6
    {
      get
      {
        return this._codigoContable6;
      }
      set
      {
        this._codigoContable6 = value;
      }
    }

    [DataMember]
    public string CodigoContable7
    {
      get
      {
        return this._codigoContable7;
      }
      set
      {
        this._codigoContable7 = value;
      }
    }

    [DataMember]
    public string CodigoContable8
    {
      get
      {
        return this._codigoContable8;
      }
      set
      {
        this._codigoContable8 = value;
      }
    }

    [DataMember]
    public string CodigoContable9
    {
      get
      {
        return this._codigoContable9;
      }
      set
      {
        this._codigoContable9 = value;
      }
    }

    [DataMember]
    public string CentroCosto
    {
      get
      {
        return this._centroCosto;
      }
      set
      {
        this._centroCosto = value;
      }
    }

    [DataMember]
    public string ReferenciaBancaria
    {
      get
      {
        return this._referenciaBancaria;
      }
      set
      {
        this._referenciaBancaria = value;
      }
    }

    /// <summary>
    /// Stored as given, with no sign or range check. A fresh record holds 0.
    /// </summary>
    [DataMember]
    public decimal MargenMinimo
    {
      get
      {
        return this._margenMinimo;
      }
      set
      {
        this._margenMinimo = value;
      }
    }

    /// <summary>
    /// Stored as given. A fresh record holds 0, and negative values are not rejected.
    /// </summary>
    [DataMember]
    public int DiasParaVencimientodePedidos
    {
      get
      {
        return this._diasParaVencimientodePedidos;
      }
      set
      {
        this._diasParaVencimientodePedidos = value;
      }
    }

    [DataMember]
    public bool SolicitaDepartamento
    {
      get
      {
        return this._solicitaDepartamento;
      }
      set
      {
        this._solicitaDepartamento = value;
      }
    }

    [DataMember]
    public string CodigoTarjetaPuntos
    {
      get
      {
        return this._codigoTarjetaPuntos;
      }
      set
      {
        this._codigoTarjetaPuntos = value;
      }
    }

    [DataMember]
    public string NumeroCuentaBanco
    {
      get
      {
        return this._numeroCuentaBanco;
      }
      set
      {
        this._numeroCuentaBanco = value;
      }
    }

    [DataMember]
    public Moneda MonedaNormalVenta
    {
      get
      {
        return this._monedaNormalVenta;
      }
      set
      {
        this._monedaNormalVenta = value;
      }
    }

    [DataMember]
    public c_UsoCFDI UsoCFDI
    {
      get
      {
        return this._usoCFDI;
      }
      set
      {
        this._usoCFDI = value;
      }
    }

    /// <summary>
    /// The getter returns the stored list itself, so adding or removing items through it changes
    /// this record's list directly.
    /// </summary>
    [DataMember]
    public IList<ContactoCotizacion> ContactosCotizacion
    {
      get
      {
        return this._contactosCotizacion;
      }
      set
      {
        this._contactosCotizacion = value;
      }
    }

    /// <summary>
    /// Cobrador, VendedorAsignado and VendedorAsignado2 are three separate UsuarioDTO references.
    /// The same user object may be assigned to more than one of them.
    /// </summary>
    [DataMember]
    public UsuarioDTO Cobrador
    {
      get
      {
        return this._cobrador;
      }
      set
      {
        this._cobrador = value;
      }
    }

    [DataMember]
    public bool NoPermitirMovimientosDeAnticipo
    {
      get
      {
        return this._noPermitirMovimientosDeAnticipo;
      }
      set
      {
        this._noPermitirMovimientosDeAnticipo = value;
      }
    }

    /// <summary>
    /// InformacionGenerica, IvaIncluido, NoCalcularIva, MetodoPago, Grupo and TiposPersonasSAT are
    /// virtual, so a derived type can replace their get and set. No other member of this class can
    /// be overridden.
    /// </summary>
    [DataMember]
    public virtual InformacionGenerica InformacionGenerica
    {
      get
      {
        return this._informacionGenerica;
      }
      set
      {
        this._informacionGenerica = value;
      }
    }

    [DataMember]
    public string CorreosCRM
    {
      get
      {
        return this._correosCRM;
      }
      set
      {
        this._correosCRM = value;
      }
    }

    [DataMember]
    public string TelefonosCRM
    {
      get
      {
        return this._telefonosCRM;
      }
      set
      {
        this._telefonosCRM = value;
      }
    }

    /// <summary>
    /// Moneda2 and MetodoPago2 sit beside MonedaNormalVenta and MetodoPago. The class keeps them
    /// apart and never copies one into the other.
    /// </summary>
    [DataMember]
    public Moneda Moneda2
    {
      get
      {
        return this._moneda2;
      }
      set
      {
        this._moneda2 = value;
      }
    }

    [DataMember]
    public MetodoPago MetodoPago2
    {
      get
      {
        return this._metodoPago2;
      }
      set
      {
        this._metodoPago2 = value;
      }
    }

    /// <summary>
    /// NumeroCuenta, NumeroCuenta2, NumeroCuenta3 and NumeroCuentaBanco are four unrelated strings
    /// as far as this class goes. Setting one leaves the others unchanged.
    /// </summary>
    [DataMember]
    public string NumeroCuenta2
    {
      get
      {
        return this._numeroCuenta2;
      }
      set
      {
        this._numeroCuenta2 = value;
      }
    }

    [DataMember]
    public string NumeroCuenta3
    {
      get
      {
        return this._numeroCuenta3;
      }
      set
      {
        this._numeroCuenta3 = value;
      }
    }

    /// <summary>
    /// Unlike most neighbours, ImporteVenta and DatosContactoUno carry no DataMember attribute. In
    /// memory they are stored and returned like any other value.
    /// </summary>
    public decimal ImporteVenta
    {
      get
      {
        return this._importeVenta;
      }
      set
      {
        this._importeVenta = value;
      }
    }

    public string DatosContactoUno
    {
      get
      {
        return this._datosContactoUno;
      }
      set
      {
        this._datosContactoUno = value;
      }
    }

    [DataMember]
    public string CodigoRutaVenta
    {
      get
      {
        return this._codigoRutaVenta;
      }
      set
      {
        this._codigoRutaVenta = value;
      }
    }

    [DataMember]
    public ClaseCliente Clase
    {
      get
      {
        return this._clase;
      }
      set
      {
        this._clase = value;
      }
    }

    /// <summary>
    /// AplicarDescuentoGlobal is a plain flag. Nothing here links it to the Descuento text.
    /// </summary>
    [DataMember]
    public bool AplicarDescuentoGlobal
    {
      get
      {
        return this._aplicarDescuentoGlobal;
      }
      set
      {
        this._aplicarDescuentoGlobal = value;
      }
    }

    public string NombreCorto
    {
      get
      {
        return this._nombreCorto;
      }
      set
      {
        this._nombreCorto = value;
      }
    }

    /// <summary>
    /// Descuento is a string, not a number. This class never parses or validates it.
    /// </summary>
    [DataMember]
    public string Descuento
    {
      get
      {
        return this._descuento;
      }
      set
      {
        this._descuento = value;
      }
    }

    [DataMember]
    public bool UsarLayout
    {
      get
      {
        return this._usarLayout;
      }
      set
      {
        this._usarLayout = value;
      }
    }

    /// <summary>
    /// Returns the linked record itself, not a copy. Changes made through it reach the same object
    /// that other records may also reference.
    /// </summary>
    [DataMember]
    public ClienteDTO ClienteCabecera
    {
      get
      {
        return this._clienteCabecera;
      }
      set
      {
        this._clienteCabecera = value;
      }
    }

    [DataMember]
    public string CodigoContable
    {
      get
      {
        return this._codigoContable;
      }
      set
      {
        this._codigoContable = value;
      }
    }

    [DataMember]
    public string CodigoNomina
    {
      get
      {
        return this._codigoNomina;
      }
      set
      {
        this._codigoNomina = value;
      }
    }

    /// <summary>
    /// ListaDePrecio and ListaDePrecio2 are independent. A null second list does not fall back to
    /// the first here.
    /// </summary>
    [DataMember]
    public ListaDePrecio ListaDePrecio2
    {
      get
      {
        return this._listaDePrecio2;
      }
      set
      {
        this._listaDePrecio2 = value;
      }
    }

    [DataMember]
    public ListaDePrecio ListaDePrecio
    {
      get
      {
        return this._listaDePrecio;
      }
      set
      {
        this._listaDePrecio = value;
      }
    }

    /// <summary>
    /// A null value means no credit limit was stored. A limit of 0 is a stored value and is kept as
    /// such.
    /// </summary>
    [DataMember]
    public decimal? LimiteCredito
    {
      get
      {
        return this._limiteCredito;
      }
      set
      {
        this._limiteCredito = value;
      }
    }

    [DataMember]
    public bool SuspenderCredito
    {
      get
      {
        return this._suspenderCredito;
      }
      set
      {
        this._suspenderCredito = value;
      }
    }

    /// <summary>
    /// Same rule as LimiteCredito: null is kept distinct from 0.
    /// </summary>
    [DataMember]
    public decimal? LimiteVenta
    {
      get
      {
        return this._limiteVenta;
      }
      set
      {
        this._limiteVenta = value;
      }
    }

    [DataMember]
    public string NumeroCuenta
    {
      get
      {
        return this._numeroCuenta;
      }
      set
      {
        this._numeroCuenta = value;
      }
    }

    [DataMember]
    public Banco Banco
    {
      get
      {
        return this._banco;
      }
      set
      {
        this._banco = value;
      }
    }

    /// <summary>
    /// Addenda is kept as a single string, which this class neither parses nor validates.
    /// </summary>
    [DataMember]
    public string Addenda
    {
      get
      {
        return this._addenda;
      }
      set
      {
        this._addenda = value;
      }
    }

    /// <summary>
    /// Changed only through this setter or ClienteDTO(int id). It carries no DataMember attribute.
    /// </summary>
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
    public virtual bool IvaIncluido
    {
      get
      {
        return this._ivaIncluido;
      }
      set
      {
        this._ivaIncluido = value;
      }
    }

    [DataMember]
    public virtual bool NoCalcularIva
    {
      get
      {
        return this._noCalcularIva;
      }
      set
      {
        this._noCalcularIva = value;
      }
    }

    /// <summary>
    /// The Description text joins a caption and a number with a pipe. In this class only Clave and
    /// Nombre carry one.
    /// </summary>
    [Description("Clave|5")]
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

    [Description("Nombre|15")]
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
    public virtual MetodoPago MetodoPago
    {
      get
      {
        return this._metodoPago;
      }
      set
      {
        this._metodoPago = value;
      }
    }

    public TotalReporte TotalReporte
    {
      get
      {
        return this._totalReporte;
      }
      set
      {
        this._totalReporte = value;
      }
    }

    public UsuarioDTO VendedorAsignado
    {
      get
      {
        return this._vendedorAsignado;
      }
      set
      {
        this._vendedorAsignado = value;
      }
    }

    public UsuarioDTO VendedorAsignado2
    {
      get
      {
        return this._vendedorAsignado2;
      }
      set
      {
        this._vendedorAsignado2 = value;
      }
    }

    public FormaPago FormaPago
    {
      get
      {
        return this._formaPago;
      }
      set
      {
        this._formaPago = value;
      }
    }

    /// <summary>
    /// Starts null. The getter hands back the stored list itself, so adding to it changes this
    /// record.
    /// </summary>
    [DataMember]
    public IList<Contacto> Contactos
    {
      get
      {
        return this._contactos;
      }
      set
      {
        this._contactos = value;
      }
    }

    public Direccion Direccion
    {
      get
      {
        return this._direccion;
      }
      set
      {
        this._direccion = value;
      }
    }

    /// <summary>
    /// Rfc and Curp are stored exactly as given, with no length, case or format check.
    /// </summary>
    public string Rfc
    {
      get
      {
        return this._rfc;
      }
      set
      {
        this._rfc = value;
      }
    }

    public string Curp
    {
      get
      {
        return this._curp;
      }
      set
      {
        this._curp = value;
      }
    }

    [DataMember]
    public virtual Grupo Grupo
    {
      get
      {
        return this._grupo;
      }
      set
      {
        this._grupo = value;
      }
    }

    [DataMember]
    public virtual TipoPersonaSAT TiposPersonasSAT
    {
      get
      {
        return this._tiposPersonasSAT;
      }
      set
      {
        this._tiposPersonasSAT = value;
      }
    }

    [DataMember]
    public Region Region
    {
      get
      {
        return this._region;
      }
      set
      {
        this._region = value;
      }
    }

    /// <summary>
    /// Sets only the id. Every other field keeps its default value, with NombreTimbrar being an
    /// empty string.
    /// </summary>
    public ClienteDTO(int id)
    {
      this._id = id;
    }

    /// <summary>
    /// Leaves Id at 0 and every other field at its default, so the record is filled afterwards
    /// through the setters.
    /// </summary>
    public ClienteDTO()
    {
    }
  }
}
