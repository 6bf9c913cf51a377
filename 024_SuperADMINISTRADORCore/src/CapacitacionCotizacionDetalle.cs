/*
 * Defines serializable data classes plus a few plain ones. DiarioCobrador is a header with
 * company, branch, user, key, name and date, and it owns a list of DiarioCobradorDetalle lines.
 * Each line can point back to its header through a property kept outside the data contract.
 * InformacionFactura, rptRelacionAnalitica and verificadorCXCAcumulado only store values, and
 * rptVerificadorMovimientosCXCEnt derives its year, month and year-month key from FechaEmision.
 * The using directive lets the report classes write the short DataMember attribute name.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
  /// <summary>
  /// DataContractSerializer writes only members marked DataMember. Here that is all eight
  /// properties, including Detalle, whose elements follow DiarioCobradorDetalle's own contract.
  /// </summary>
  [System.Runtime.Serialization.DataContractAttribute()]
  public class DiarioCobrador
  {
    private int idField;

    private SuperADMINISTRADOR.Core.EmpresaDTO empresaField;

    private SuperADMINISTRADOR.Core.SucursalDTO sucursalField;

    private SuperADMINISTRADOR.Core.UsuarioDTO cobradorField;

    private int claveField;

    private string nombreField;

    private System.DateTime fechaField;

    /// <summary>
    /// Starts null and nothing in the class creates it. Callers must assign a list before adding
    /// lines, and reading Detalle.Count on a new instance throws.
    /// </summary>
    private System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioCobradorDetalle> detalleField;

    [System.Runtime.Serialization.DataMemberAttribute()]
    public int Id
    {
      get
      {
        return this.idField;
      }
      set
      {
        this.idField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public SuperADMINISTRADOR.Core.EmpresaDTO Empresa
    {
      get
      {
        return this.empresaField;
      }
      set
      {
        this.empresaField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public SuperADMINISTRADOR.Core.SucursalDTO Sucursal
    {
      get
      {
        return this.sucursalField;
      }
      set
      {
        this.sucursalField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public SuperADMINISTRADOR.Core.UsuarioDTO Cobrador
    {
      get
      {
        return this.cobradorField;
      }
      set
      {
        this.cobradorField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public int Clave
    {
      get
      {
        return this.claveField;
      }
      set
      {
        this.claveField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Nombre
    {
      get
      {
        return this.nombreField;
      }
      set
      {
        this.nombreField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.DateTime Fecha
    {
      get
      {
        return this.fechaField;
      }
      set
      {
        this.fechaField = value;
      }
    }

    /// <summary>
    /// The setter swaps the whole list reference. It does not set DiarioCobrador on the items, so
    /// each detail's back-reference must be assigned separately.
    /// </summary>
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.DiarioCobradorDetalle> Detalle
    {
      get
      {
        return this.detalleField;
      }
      set
      {
        this.detalleField = value;
      }
    }
  }

  /// <summary>
  /// One line of a DiarioCobrador: receipt type, Serie and Folio, client, emission date, two
  /// decimal amounts, an integer Tipo and a string TipoDetalle. None of these are checked against
  /// each other.
  /// </summary>
  [System.Runtime.Serialization.DataContractAttribute()]
  public class DiarioCobradorDetalle
  {
    private int idField;

    private SuperADMINISTRADOR.Core.TipoComprobanteVentaDTO tipoComprobanteField;

    private string serieField;

    private long folioField;

    private SuperADMINISTRADOR.Core.ClienteDTO clienteField;

    private System.DateTime emisionField;

    /// <summary>
    /// Importe and Saldo are independent decimals. Nothing here keeps Saldo at or below Importe or
    /// updates one from the other.
    /// </summary>
    private decimal importeField;

    private decimal saldoField;

    private int tipoField;

    private string conceptoField;

    private string tipoDetalleField;

    /// <summary>
    /// Back-reference to the owning header. The header never sets it, so it stays null until a
    /// caller assigns it.
    /// </summary>
    private SuperADMINISTRADOR.Core.DiarioCobrador diarioCobradorField;

    [System.Runtime.Serialization.DataMemberAttribute()]
    public int Id
    {
      get
      {
        return this.idField;
      }
      set
      {
        this.idField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public SuperADMINISTRADOR.Core.TipoComprobanteVentaDTO TipoComprobante
    {
      get
      {
        return this.tipoComprobanteField;
      }
      set
      {
        this.tipoComprobanteField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Serie
    {
      get
      {
        return this.serieField;
      }
      set
      {
        this.serieField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public long Folio
    {
      get
      {
        return this.folioField;
      }
      set
      {
        this.folioField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public SuperADMINISTRADOR.Core.ClienteDTO Cliente
    {
      get
      {
        return this.clienteField;
      }
      set
      {
        this.clienteField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.DateTime Emision
    {
      get
      {
        return this.emisionField;
      }
      set
      {
        this.emisionField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public decimal Importe
    {
      get
      {
        return this.importeField;
      }
      set
      {
        this.importeField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public decimal Saldo
    {
      get
      {
        return this.saldoField;
      }
      set
      {
        this.saldoField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public int Tipo
    {
      get
      {
        return this.tipoField;
      }
      set
      {
        this.tipoField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Concepto
    {
      get
      {
        return this.conceptoField;
      }
      set
      {
        this.conceptoField = value;
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public string TipoDetalle
    {
      get
      {
        return this.tipoDetalleField;
      }
      set
      {
        this.tipoDetalleField = value;
      }
    }

    /// <summary>
    /// Has no DataMember attribute, so DataContractSerializer skips it. The parent is not written
    /// with each detail, and after deserialization this is null even when the detail arrived inside
    /// a header's Detalle list.
    /// </summary>
    public SuperADMINISTRADOR.Core.DiarioCobrador DiarioCobrador
    {
      get
      {
        return this.diarioCobradorField;
      }
      set
      {
        this.diarioCobradorField = value;
      }
    }
  }

  /// <summary>
  /// Carries no DataContract attributes, unlike the classes around it, and holds client id and
  /// name, an invoice Total, an Abonado amount and two dates.
  /// </summary>
  public class InformacionFactura
  {
    private int idClienteField;

    private string nombreField;

    private decimal totalField;

    /// <summary>
    /// Nullable, so no value means no cancellation date is recorded. FechaEmision, by contrast, is
    /// DateTime.MinValue when unset.
    /// </summary>
    private System.Nullable<System.DateTime> fechaCancelacionField;

    private System.DateTime fechaEmisionField;

    /// <summary>
    /// Stored next to Total but never compared with it; the class computes no difference such as
    /// Total minus Abonado.
    /// </summary>
    private decimal abonadoField;

    public int IdCliente
    {
      get
      {
        return this.idClienteField;
      }
      set
      {
        this.idClienteField = value;
      }
    }

    public string Nombre
    {
      get
      {
        return this.nombreField;
      }
      set
      {
        this.nombreField = value;
      }
    }

    public decimal Total
    {
      get
      {
        return this.totalField;
      }
      set
      {
        this.totalField = value;
      }
    }

    public System.Nullable<System.DateTime> FechaCancelacion
    {
      get
      {
        return this.fechaCancelacionField;
      }
      set
      {
        this.fechaCancelacionField = value;
      }
    }

    public System.DateTime FechaEmision
    {
      get
      {
        return this.fechaEmisionField;
      }
      set
      {
        this.fechaEmisionField = value;
      }
    }

    public decimal Abonado
    {
      get
      {
        return this.abonadoField;
      }
      set
      {
        this.abonadoField = value;
      }
    }
  }

  /// <summary>
  /// Report option set made only of auto-properties with DataMember. Unset members keep the type
  /// defaults: 0 for ints and the decimal, false for bools, null for strings.
  /// </summary>
  [System.Runtime.Serialization.DataContractAttribute()]
  public class rptRelacionAnalitica
  {
    [DataMember]
    public string NombreReporte { get; set; }

    [DataMember]
    public int OrdenadoPrimero { get; set; }

    [DataMember]
    public int Orden { get; set; }

    [DataMember]
    public int Contenido { get; set; }

    [DataMember]
    public int OrdenadoDespuesPor { get; set; }

    [DataMember]
    public bool Consolidacion { get; set; }

    [DataMember]
    public bool Diot { get; set; }

    [DataMember]
    public bool Anualizado { get; set; }

    [DataMember]
    public string Empresa { get; set; }

    [DataMember]
    public string Sucursal { get; set; }

    [DataMember]
    public bool SaltoGrupoClientes { get; set; }

    [DataMember]
    public bool SaltoEmpSuc { get; set; }

    /// <summary>
    /// Mes, Mes2, AlMes and Anio are plain ints with no range check, so 0 is what an unset value
    /// reads as.
    /// </summary>
    [DataMember]
    public int Mes { get; set; }

    [DataMember]
    public int Mes2 { get; set; }

    [DataMember]
    public int AlMes { get; set; }

    [DataMember]
    public int Anio { get; set; }

    [DataMember]
    public string Cuenta { get; set; }

    [DataMember]
    public string Concepto { get; set; }

    [DataMember]
    public string Cliente { get; set; }

    [DataMember]
    public string GrupoCliente { get; set; }

    [DataMember]
    public string FacturaProveedor { get; set; }

    [DataMember]
    public bool NoMostrarEmpleados { get; set; }

    [DataMember]
    public bool NotasCreditoNegativo { get; set; }

    [DataMember]
    public string Vendedor { get; set; }

    [DataMember]
    public string StrWhere { get; set; }

    /// <summary>
    /// Menor, Igual and Mayor are independent flags. Nothing prevents all three, or none, from
    /// being set alongside LimiteCredito.
    /// </summary>
    [DataMember]
    public decimal LimiteCredito { get; set; }

    [DataMember]
    public bool Menor { get; set; }

    [DataMember]
    public bool Igual { get; set; }

    [DataMember]
    public bool Mayor { get; set; }
  }

  /// <summary>
  /// Row type whose properties are mostly settable. Mes, Anio and AnioMes are read-only and
  /// computed on each read from FechaEmision, so changing FechaEmision changes all three.
  /// </summary>
  public class rptVerificadorMovimientosCXCEnt
  {
    /// <summary>
    /// Joins the year with the month padded to two digits, so month 3 becomes "03" and four-digit
    /// years give six-character keys that sort as text in date order. An unset FechaEmision is
    /// DateTime.MinValue, which gives year 1, month 1 and the key "101".
    /// </summary>
    public string AnioMes
    { 
      get 
      {
        return this.Anio.ToString() + this.Mes.ToString("00");
      } 
    }

    /// <summary>
    /// Taken from FechaEmision, not from Fecha or FechaFactura, which are separate settable dates.
    /// </summary>
    [System.Runtime.Serialization.DataMember()]
    public int Mes
    {
      get
      {
        return FechaEmision.Month;
      }
    }

    [System.Runtime.Serialization.DataMember()]
    public int Anio
    {
      get
      {
        return FechaEmision.Year;
      }
    }

    /// <summary>
    /// De0a30 through De90oMas and DiasDifPago are stored as given; the class does not derive them
    /// from any of its dates.
    /// </summary>
    [System.Runtime.Serialization.DataMember()]
    public decimal De0a30 { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public decimal De30a60 { get; set; }
		
    [System.Runtime.Serialization.DataMember()]
    public decimal De60a90 { get; set; }
		
    [System.Runtime.Serialization.DataMember()]
    public decimal De90oMas { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int DiasDifPago { get; set; }
		
    [System.Runtime.Serialization.DataMember()]
    public long IdDetalle { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int EmpresaClave { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string EmpresaNombre { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int SucursalClave { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string SucursalNombre { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string TipoPolizaNombre { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public System.DateTime Fecha { get; set; }
    
    [System.Runtime.Serialization.DataMember()]
    public System.DateTime FechaFactura { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int CuentaClave { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string CuentaNombre { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int ConcClave { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string ConcNombre { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int ClienteClave { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string ClienteNombre { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int ClienteFormaPagoClave { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string ClienteFormaPagoNombre { get; set; }

    /// <summary>
    /// ImporteCargo, ImporteAbono and ImporteFactura are separate values. CargoAbono is a string
    /// set on its own, and nothing ties it to which amount is non-zero.
    /// </summary>
    [System.Runtime.Serialization.DataMember()]
    public decimal ImporteCargo { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public decimal ImporteAbono { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public decimal ImporteFactura { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int DocuAfectaNumero { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string DocuAfectaSerie { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public System.DateTime FechaVencimiento { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int NumPagos { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string DocuSerie { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int DocuNumero { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int McClave { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string CargoAbono { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int IdEmpresa { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string FormaPago { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string TipoPolizaClave { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int MetodoPClave { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string MetodoPNombre { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string SerieFolioOrigina { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int MonedaClave { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string MonedaNombre { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string TipoMonedaClave { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string TipoMonedaNombre { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public decimal TipoCambio { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string ObservacionesCancelacion { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public int CobradorClave { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string CobradorNombre { get; set; }

    /// <summary>
    /// Declared last but read by the Mes, Anio and AnioMes getters above, so it must be set before
    /// those are used.
    /// </summary>
    [System.Runtime.Serialization.DataMember()]
    public System.DateTime FechaEmision { get; set; }

    [System.Runtime.Serialization.DataMember()]
    public string ChequeraNombre { get; set; }

  }

  /// <summary>
  /// Holds totals of ImporteAbono and ImporteCargo per period. Unlike
  /// rptVerificadorMovimientosCXCEnt, its Anio, Mes and AnioMes are independent settable fields, so
  /// whoever fills them must keep AnioMes consistent with the other two.
  /// </summary>
  public class verificadorCXCAcumulado
  {
    public int Anio { get; set; }
    public int Mes { get; set; }
    public string AnioMes { get; set; }
    public decimal ImporteAbono { get; set; }
    public decimal ImporteCargo { get; set; }
  }
}
