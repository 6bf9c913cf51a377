/*
 * Defines three types: PeticionCotizacion, a serializable request linked to company, branch,
 * prospect or client, opportunity and user; CotizacionGanadaPerdida, a row whose getters flatten
 * related objects and split Total by EstadoCotizacion; and ListaPeticionCotizacion, an observable
 * list of requests. The computed getters on both classes carry no DataMember attribute, so
 * serialization leaves them out and they are recalculated from stored members on each read.
 */
namespace SuperADMINISTRADOR.Core
{
  [System.Runtime.Serialization.DataContractAttribute()]
  public class PeticionCotizacion
  {
    private int _id;

    private EmpresaDTO _empresa;

    private SucursalDTO _sucursal;

    private int _clave;

    private RelacionLlamada _relacionadaA;

    private Prospecto _prospecto;

    private ClienteDTO _cliente;

    private Oportunidad _oportunidad;

    private InformacionGenerica _fechasyComentarios;

    private UsuarioDTO _vendedor;

    private string _observaciones;

    private bool _atendida;

    private System.Nullable<System.DateTime> _fechaAtencion;

    private string _enviarA;

    private string _nombreArchivo;

    private string _rutaArchivo;

    [System.Runtime.Serialization.DataMemberAttribute()]
    public int Id
    {
      get { return this._id; }
      set { this._id = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public EmpresaDTO Empresa
    {
      get { return this._empresa; }
      set { this._empresa = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public SucursalDTO Sucursal
    {
      get { return this._sucursal; }
      set { this._sucursal = value; }
    }

    /// <summary>
    /// Returns 0 when Empresa is null rather than throwing. SucursalId and VendedorId follow the
    /// same pattern, so 0 also stands for a missing reference.
    /// </summary>
    public int EmpresaId
    {
      get
      {
        if (this.Empresa == null) { return 0; }
        else { return this.Empresa.Id; }
      }
    }

    public int SucursalId
    {
      get
      {
        if (this.Sucursal == null) { return 0; }
        else { return this.Sucursal.Id; }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public int Clave
    {
      get { return this._clave; }
      set { this._clave = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public RelacionLlamada RelacionadaA
    {
      get { return this._relacionadaA; }
      set { this._relacionadaA = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public Prospecto Prospecto
    {
      get { return this._prospecto; }
      set { this._prospecto = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public ClienteDTO Cliente
    {
      get { return this._cliente; }
      set { this._cliente = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public Oportunidad Oportunidad
    {
      get { return this._oportunidad; }
      set { this._oportunidad = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public UsuarioDTO Vendedor
    {
      get { return this._vendedor; }
      set { this._vendedor = value; }
    }

    public int VendedorId
    {
      get
      {
        if (this.Vendedor == null) { return 0; }
        else { return this.Vendedor.Id; }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public InformacionGenerica FechasyComentarios
    {
      get { return this._fechasyComentarios; }
      set { this._fechasyComentarios = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Observaciones
    {
      get { return this._observaciones; }
      set { this._observaciones = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public string NombreArchivo
    {
      get { return this._nombreArchivo; }
      set { this._nombreArchivo = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public string RutaArchivo
    {
      get { return this._rutaArchivo; }
      set { this._rutaArchivo = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool Atendida
    {
      get { return this._atendida; }
      set { this._atendida = value; }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<System.DateTime> FechaAtencion
    {
      get { return this._fechaAtencion; }
      set { this._fechaAtencion = value; }
    }

    /// <summary>
    /// Follows FechaAtencion, not the Atendida flag, so Atendida true with no FechaAtencion still
    /// gives 0. AtendidaInt and NoAtendidaInt always sum to 1, so adding each over a list counts
    /// requests with and without an attention date.
    /// </summary>
    public int AtendidaInt
    {
      get
      {
        if (this.FechaAtencion.HasValue) { return 1; }
        else { return 0; }
      }
    }

    public int NoAtendidaInt
    {
      get
      {
        if (this.FechaAtencion.HasValue) { return 0; }
        else { return 1; }
      }
    }

    [System.Runtime.Serialization.DataMemberAttribute()]
    public string EnviarA
    {
      get { return this._enviarA; }
      set { this._enviarA = value; }
    }
  }

  /// <summary>
  /// Not a data contract. Its name getters dereference Empresa, Sucursal, Vendedor and Cliente
  /// without null checks, so those objects must be set before the getters are read or a
  /// NullReferenceException follows.
  /// </summary>
  public class CotizacionGanadaPerdida
  {
    public EmpresaDTO Empresa { get; set; }

    public SucursalDTO Sucursal { get; set; }
    
    public UsuarioDTO Vendedor { get; set; }
    
    public ClienteDTO Cliente { get; set; }
    
    public Prospecto Prospecto { get; set; }

    public string Serie { get; set; }
    
    public long Folio { get; set; }
    
    public System.DateTime Emision { get; set; }
    
    public int EstadoCotizacion { get; set; }
    
    public string Motivo { get; set; }
    
    public decimal Total { get; set; }

    public string EmpresaNombre
    {
      get
      {
        return this.Empresa.Nombre;
      }
    }
    public int SucursalClave
    {
      get
      {
        return this.Sucursal.Clave;
      }
    }
    public string VendedorNombre
    {
      get
      {
        return this.Vendedor.Nombre;
      }
    }
    /// <summary>
    /// Prefers Prospecto when present, otherwise reads Cliente, so with both null it throws.
    /// </summary>
    public string ReceptorNombre
    {
      get
      {
        if (this.Prospecto != null)
        { return this.Prospecto.Nombre; }
        else
        { return this.Cliente.Nombre; }
      }
    }
    /// <summary>
    /// Joins Serie and Folio with no separator, so "A" and 125 give "A125". String concatenation
    /// treats a null Serie as empty, giving "125".
    /// </summary>
    public string SerieFolio
    { get { return this.Serie + this.Folio.ToString(); } }
    public string SerieFolioFactura { get; set; }
    /// <summary>
    /// Maps 0 to 3 to fixed labels and any other value to an empty string.
    /// </summary>
    public string EstadoRender
    {
      get
      {
        switch (EstadoCotizacion)
        {
          case 0:
            return "N/A";
          case 1:
            return "En proceso";
          case 2:
            return "Ganada";
          case 3:
            return "Perdida";
          default:
            return "";
        }
      }
    }
    /// <summary>
    /// ProcesoInt, GanadaInt and PerdidaInt are 0-or-1 values for states 1, 2 and 3, so summing
    /// each over rows counts quotes per state.
    /// </summary>
    public int ProcesoInt
    {
      get
      {
        if (EstadoCotizacion == 1)
        { return 1; }
        else
        { return 0; }
      }
    }
    /// <summary>
    /// ImporteProceso, ImporteGanado and ImportePerdido return Total only for states 1, 2 and 3
    /// respectively, so at most one is non-zero. With Total 500 and state 2, ImporteGanado is 500
    /// and the other two are 0; state 0 gives 0 in all three.
    /// </summary>
    public decimal ImporteProceso
    {
      get
      {
        if (EstadoCotizacion == 1)
        { return this.Total; }
        else
        { return 0; }
      }
    }
    public decimal ImporteGanado
    {
      get
      {
        if (EstadoCotizacion == 2)
        { return this.Total; }
        else
        { return 0; }
      }
    }
    public decimal ImportePerdido
    {
      get
      {
        if (EstadoCotizacion == 3)
        { return this.Total; }
        else
        { return 0; }
      }
    }
    public int GanadaInt
    {
      get
      {
        if (EstadoCotizacion == 2)
        { return 1; }
        else
        { return 0; }
      }
    }
    public int PerdidaInt
    {
      get
      {
        if (EstadoCotizacion == 3)
        { return 1; }
        else
        { return 0; }
      }
    }
  }

  /// <summary>
  /// Adds nothing to ObservableCollection, which raises CollectionChanged on each add, remove or
  /// replace.
  /// </summary>
  public class ListaPeticionCotizacion : System.Collections.ObjectModel.ObservableCollection<PeticionCotizacion>
  {
  }
}
