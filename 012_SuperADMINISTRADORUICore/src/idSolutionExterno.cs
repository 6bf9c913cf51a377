/*
 * Defines display-oriented data records: a flat inventory-count row, an ObservableCollection of
 * those rows, and a payment-detail line whose setters report changes through the inherited
 * RaisePropertyChange. The row carries company, branch, account, article, system quantity, counted
 * quantity, difference and twenty numbered adjustment slots. None of the types computes its stored
 * values: callers fill every field, and the read-only Render properties only turn numbers and
 * dates into text, mostly showing zero or null as an empty string. The inventory row's setters
 * raise no change notification, so the collection announces added or removed rows but not edits
 * inside a row; the payment line, by contrast, notifies on each setter.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.IO.IsolatedStorage;

namespace SuperADMINISTRADOR.UI.Core {
  /// <summary>
  /// Flat row with one backing field per property and no logic in any setter. Derived-looking
  /// values such as Diferencia, ImporteDiferencia, TotalAjustes or ImporteDiferenciaReal hold
  /// whatever the filler stored. Nothing here checks that they agree with ExistenciaSistema,
  /// ConteoFisico, Costo or the adjustment slots, so any code that changes one figure must
  /// recompute the others itself.
  /// </summary>
  public class CapturasMovimientosInventariosFisicoConAjustes {
    
    /// <summary>
    /// Id and IdDetalleCaptura are long, while every other identifier in this class is int.
    /// </summary>
    private long _id; public long Id { get { return _id; } set { _id = value; } }
    /// <summary>
    /// Company, branch and inventory account each appear as an internal id, a numeric key and a
    /// display name. The three are set independently, so nothing keeps the name consistent with the
    /// id or key.
    /// </summary>
    private int _idEmpresa; public int IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; } }
    private int _empresaClave; public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
    private string _empresaNombre; public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }

    private int _idSucursal; public int IdSucursal { get { return _idSucursal; } set { _idSucursal = value; } }
    private int _sucursalClave; public int SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
    private string _sucursalNombre; public string SucursalNombre { get { return _sucursalNombre; } set { _sucursalNombre = value; } }

    private int _idCuentaInventario; public int IdCuentaInventario { get { return _idCuentaInventario; } set { _idCuentaInventario = value; } }
    private int _cuentaInventarioClave; public int CuentaInventarioClave { get { return _cuentaInventarioClave; } set { _cuentaInventarioClave = value; } }
    private string _cuentaInventarioNombre; public string CuentaInventarioNombre { get { return _cuentaInventarioNombre; } set { _cuentaInventarioNombre = value; } }
    
    /// <summary>
    /// Non-nullable, so a row whose date was never assigned holds DateTime.MinValue rather than
    /// null.
    /// </summary>
    private DateTime _fecha; public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }
    
    private int _conceptoESClave; public int ConceptoESClave { get { return _conceptoESClave; } set { _conceptoESClave = value; } }
    private string _conceptoESNombre; public string ConceptoESNombre { get { return _conceptoESNombre; } set { _conceptoESNombre = value; } }
    
    /// <summary>
    /// LineaImpresion and LineaImpresionNombre are strings kept alongside the numeric line key; the
    /// class does not relate them.
    /// </summary>
    private int _lineaClave; public int LineaClave { get { return _lineaClave; } set { _lineaClave = value; } }
    private string _lineaNombre; public string LineaNombre { get { return _lineaNombre; } set { _lineaNombre = value; } }
    private string _lineaImpresion; public string LineaImpresion { get { return _lineaImpresion; } set { _lineaImpresion = value; } }
    private string _lineaImpresionNombre; public string LineaImpresionNombre { get { return _lineaImpresionNombre; } set { _lineaImpresionNombre = value; } }

    private int _categoriaClave; public int CategoriaClave { get { return _categoriaClave; } set { _categoriaClave = value; } }
    private string _categoriaNombre; public string CategoriaNombre { get { return _categoriaNombre; } set { _categoriaNombre = value; } }
    
    private int _ProveedorClave; public int ProveedorClave { get { return _ProveedorClave; } set { _ProveedorClave = value; } }
    private string _ProveedorNombre; public string ProveedorNombre { get { return _ProveedorNombre; } set { _ProveedorNombre = value; } }

    private int _idArticulo; public int IdArticulo { get { return _idArticulo; } set { _idArticulo = value; } }
    /// <summary>
    /// Unlike the other Clave fields, the article key is a string, so keys with leading zeros or
    /// letters keep their exact text.
    /// </summary>
    private string _articuloClave; public string ArticuloClave { get { return _articuloClave; } set { _articuloClave = value; } }
    private string _articuloNombre; public string ArticuloNombre { get { return _articuloNombre; } set { _articuloNombre = value; } }
    private string _articuloNombreCorto; public string ArticuloNombreCorto { get { return _articuloNombreCorto; } set { _articuloNombreCorto = value; } }
    private string _codigodeBarras; public string CodigodeBarras { get { return _codigodeBarras; } set { _codigodeBarras = value; } }

    /// <summary>
    /// System quantity, counted quantity and cost are decimals, which keeps fractional units and
    /// amounts without binary rounding. Their Render properties below show up to five decimals.
    /// </summary>
    private decimal _existenciaSistema; public decimal ExistenciaSistema { get { return _existenciaSistema; } set { _existenciaSistema = value; } } 
    private string _unidadMedida1; public string UnidadMedida1 { get { return _unidadMedida1; } set { _unidadMedida1 = value; } }
    private decimal _costo; public decimal Costo { get { return _costo; } set { _costo = value; } }

    /// <summary>
    /// ConteoFisico and ImporteCostoConteoFisico are stored separately. Setting the count does not
    /// update the amount.
    /// </summary>
    private decimal _conteoFisico; public decimal ConteoFisico { get { return _conteoFisico; } set { _conteoFisico = value; } }
    private decimal _importeCostoConteoFisico; public decimal ImporteCostoConteoFisico { get { return _importeCostoConteoFisico; } set { _importeCostoConteoFisico = value; } }

    private decimal _diferencia; public decimal Diferencia { get { return _diferencia; } set { _diferencia = value; } }
    private decimal _importeDiferencia; public decimal ImporteDiferencia { get { return _importeDiferencia; } set { _importeDiferencia = value; } }

    private int _folioCaptura; public int FolioCaptura { get { return _folioCaptura; } set { _folioCaptura = value; } }
    /// <summary>
    /// The Aplicado flag and the nullable FechaAplicado and HoraAplicado values are independent. A
    /// row can be flagged as applied with both still null, or carry dates while the flag is false.
    /// </summary>
    private bool _aplicado; public bool Aplicado { get { return _aplicado; } set { _aplicado = value; } }

    private DateTime? _fechaAplicado; public DateTime? FechaAplicado { get { return _fechaAplicado; } set { _fechaAplicado = value; } }
    private DateTime? _horaAplicado; public DateTime? HoraAplicado { get { return _horaAplicado; } set { _horaAplicado = value; } }
    private string _observaciones; public string Observaciones { get { return _observaciones; } set { _observaciones = value; } }
    /// <summary>
    /// Nullable, so null means no cancellation date has been stored.
    /// </summary>
    private DateTime? _fechaCancelado; public DateTime? FechaCancelado { get { return _fechaCancelado; } set { _fechaCancelado = value; } }
    private string _textoConversion; public string TextoConversion { get { return _textoConversion; } set { _textoConversion = value; } }
    /// <summary>
    /// Stored quantity with its own Render property. That property hides zero like most of the
    /// numeric renders here.
    /// </summary>
    private decimal _pendientePorSurtir; public decimal PendientePorSurtir { get { return _pendientePorSurtir; } set { _pendientePorSurtir = value; } }

    private long _idDetalleCaptura; public long IdDetalleCaptura { get { return _idDetalleCaptura; } set { _idDetalleCaptura = value; } }
    /// <summary>
    /// Only stored. Nothing in this class limits how many of the twenty adjustment slots are filled
    /// based on this value.
    /// </summary>
    private int _numeroMaximodeAjustes; public int NumeroMaximodeAjustes { get { return _numeroMaximodeAjustes; } set { _numeroMaximodeAjustes = value; } }
    
    private string _unidadMedidaAbreviada; public string UnidadMedidaAbreviada { get { return _unidadMedidaAbreviada; } set { _unidadMedidaAbreviada = value; } }
    /// <summary>
    /// Starts as null and is never created by the class. Callers that read it before assigning a
    /// list will get null.
    /// </summary>
    private List<string> _listadeAjustes; public List<string> ListadeAjustes { get { return _listadeAjustes; } set { _listadeAjustes = value; } }
    
    /// <summary>
    /// Twenty fixed date/quantity pairs follow, numbered 1 to 20. Each date is nullable and each
    /// quantity defaults to 0, so an untouched slot renders as two empty strings. A slot with a
    /// date but zero quantity shows the date and a blank quantity.
    /// </summary>
    private DateTime? _fechaAjuste1; public DateTime? FechaAjuste1 { get { return _fechaAjuste1; } set { _fechaAjuste1 = value; } }
    private decimal _cantidadAjuste1; public decimal CantidadAjuste1 { get { return _cantidadAjuste1; } set { _cantidadAjuste1 = value; } }
    
    private DateTime? _fechaAjuste2; public DateTime? FechaAjuste2 { get { return _fechaAjuste2; } set { _fechaAjuste2 = value; } }
    private decimal _cantidadAjuste2; public decimal CantidadAjuste2 { get { return _cantidadAjuste2; } set { _cantidadAjuste2 = value; } }
    
    private DateTime? _fechaAjuste3; public DateTime? FechaAjuste3 { get { return _fechaAjuste3; } set { _fechaAjuste3 = value; } }
    private decimal _cantidadAjuste3; public decimal CantidadAjuste3 { get { return _cantidadAjuste3; } set { _cantidadAjuste3 = value; } }
    
    private DateTime? _fechaAjuste4; public DateTime? FechaAjuste4 { get { return _fechaAjuste4; } set { _fechaAjuste4 = value; } }
    private decimal _cantidadAjuste4; public decimal CantidadAjuste4 { get { return _cantidadAjuste4; } set { _cantidadAjuste4 = value; } }
    
    private DateTime? _fechaAjuste5; public DateTime? FechaAjuste5 { get { return _fechaAjuste5; } set { _fechaAjuste5 = value; } }
    private decimal _cantidadAjuste5; public decimal CantidadAjuste5 { get { return _cantidadAjuste5; } set { _cantidadAjuste5 = value; } }
    
    private DateTime? _fechaAjuste6; public DateTime? FechaAjuste6 { get { return _fechaAjuste6; } set { _fechaAjuste6 = value; } }
    private decimal _cantidadAjuste6; public decimal CantidadAjuste6 { get { return _cantidadAjuste6; } set { _cantidadAjuste6 = value; } }
    
    private DateTime? _fechaAjuste7; public DateTime? FechaAjuste7 { get { return _fechaAjuste7; } set { _fechaAjuste7 = value; } }
    private decimal _cantidadAjuste7; public decimal CantidadAjuste7 { get { return _cantidadAjuste7; } set { _cantidadAjuste7 = value; } }
    
    private DateTime? _fechaAjuste8; public DateTime? FechaAjuste8 { get { return _fechaAjuste8; } set { _fechaAjuste8 = value; } }
    private decimal _cantidadAjuste8; public decimal CantidadAjuste8 { get { return _cantidadAjuste8; } set { _cantidadAjuste8 = value; } }
    
    private DateTime? _fechaAjuste9; public DateTime? FechaAjuste9 { get { return _fechaAjuste9; } set { _fechaAjuste9 = value; } }
    private decimal _cantidadAjuste9; public decimal CantidadAjuste9 { get { return _cantidadAjuste9; } set { _cantidadAjuste9 = value; } }
    
    /// <summary>
    /// Slots 10 to 20 follow the same pattern. Reading or writing a slot by number means choosing
    /// the matching property name, because the class has no indexer over them.
    /// </summary>
    private DateTime? _fechaAjuste10; public DateTime? FechaAjuste10 { get { return _fechaAjuste10; } set { _fechaAjuste10 = value; } }
    private decimal _cantidadAjuste10; public decimal CantidadAjuste10 { get { return _cantidadAjuste10; } set { _cantidadAjuste10 = value; } }
    
    private DateTime? _fechaAjuste11; public DateTime? FechaAjuste11 { get { return _fechaAjuste11; } set { _fechaAjuste11 = value; } }
    private decimal _cantidadAjuste11; public decimal CantidadAjuste11 { get { return _cantidadAjuste11; } set { _cantidadAjuste11 = value; } }
    
    private DateTime? _fechaAjuste12; public DateTime? FechaAjuste12 { get { return _fechaAjuste12; } set { _fechaAjuste12 = value; } }
    private decimal _cantidadAjuste12; public decimal CantidadAjuste12 { get { return _cantidadAjuste12; } set { _cantidadAjuste12 = value; } }
    
    private DateTime? _fechaAjuste13; public DateTime? FechaAjuste13 { get { return _fechaAjuste13; } set { _fechaAjuste13 = value; } }
    private decimal _cantidadAjuste13; public decimal CantidadAjuste13 { get { return _cantidadAjuste13; } set { _cantidadAjuste13 = value; } }
    
    private DateTime? _fechaAjuste14; public DateTime? FechaAjuste14 { get { return _fechaAjuste14; } set { _fechaAjuste14 = value; } }
    private decimal _cantidadAjuste14; public decimal CantidadAjuste14 { get { return _cantidadAjuste14; } set { _cantidadAjuste14 = value; } }
    
    private DateTime? _fechaAjuste15; public DateTime? FechaAjuste15 { get { return _fechaAjuste15; } set { _fechaAjuste15 = value; } }
    private decimal _cantidadAjuste15; public decimal CantidadAjuste15 { get { return _cantidadAjuste15; } set { _cantidadAjuste15 = value; } }
    
    private DateTime? _fechaAjuste16; public DateTime? FechaAjuste16 { get { return _fechaAjuste16; } set { _fechaAjuste16 = value; } }
    private decimal _cantidadAjuste16; public decimal CantidadAjuste16 { get { return _cantidadAjuste16; } set { _cantidadAjuste16 = value; } }
    
    private DateTime? _fechaAjuste17; public DateTime? FechaAjuste17 { get { return _fechaAjuste17; } set { _fechaAjuste17 = value; } }
    private decimal _cantidadAjuste17; public decimal CantidadAjuste17 { get { return _cantidadAjuste17; } set { _cantidadAjuste17 = value; } }
    
    private DateTime? _fechaAjuste18; public DateTime? FechaAjuste18 { get { return _fechaAjuste18; } set { _fechaAjuste18 = value; } }
    private decimal _cantidadAjuste18; public decimal CantidadAjuste18 { get { return _cantidadAjuste18; } set { _cantidadAjuste18 = value; } }
    
    private DateTime? _fechaAjuste19; public DateTime? FechaAjuste19 { get { return _fechaAjuste19; } set { _fechaAjuste19 = value; } }
    private decimal _cantidadAjuste19; public decimal CantidadAjuste19 { get { return _cantidadAjuste19; } set { _cantidadAjuste19 = value; } }
    
    private DateTime? _fechaAjuste20; public DateTime? FechaAjuste20 { get { return _fechaAjuste20; } set { _fechaAjuste20 = value; } }
    private decimal _cantidadAjuste20; public decimal CantidadAjuste20 { get { return _cantidadAjuste20; } set { _cantidadAjuste20 = value; } }

    /// <summary>
    /// Totals of the adjustments and their amounts are plain stored values. They are not summed
    /// from CantidadAjuste1..20 here, so they only match the slots if the filler computed them that
    /// way.
    /// </summary>
    private decimal _totalAjustes; public decimal TotalAjustes { get { return _totalAjustes; } set { _totalAjustes = value; } }
    private decimal _importeTotalAjustes; public decimal ImporteTotalAjustes { get { return _importeTotalAjustes; } set { _importeTotalAjustes = value; } }
    /// <summary>
    /// ImporteDiferenciaReal is stored independently of ImporteDiferencia and of the adjustment
    /// totals.
    /// </summary>
    private decimal _importeDiferenciaReal; public decimal ImporteDiferenciaReal { get { return _importeDiferenciaReal; } set { _importeDiferenciaReal = value; } }

    /// <summary>
    /// The "Incluido" totals are a second, separately stored pair of figures. This class does not
    /// define how they differ from TotalAjustes and ImporteTotalAjustes.
    /// </summary>
    private decimal _totalAjustesIncluido; public decimal TotalAjustesIncluido { get { return _totalAjustesIncluido; } set { _totalAjustesIncluido = value; } }
    private decimal _importeTotalAjustesIncluido; public decimal ImporteTotalAjustesIncluido { get { return _importeTotalAjustesIncluido; } set { _importeTotalAjustesIncluido = value; } }
    /// <summary>
    /// Per-row remarks, kept apart from the general Observaciones field.
    /// </summary>
    private string _observacionesRenglon; public string ObservacionesRenglon { get { return _observacionesRenglon; } set { _observacionesRenglon = value; } }

    /// <summary>
    /// Zero renders as an empty string. Otherwise the value gets group separators, at least two and
    /// at most five decimals, with separators from the current culture. For example, 1234.5 gives
    /// "1,234.50", and 0.1234567 is rounded to "0.12346".
    /// </summary>
    public string ExistenciaSistemaRender { get { return (ExistenciaSistema != 0) ? ((decimal)ExistenciaSistema).ToString("###,##0.00###") : ""; } }
    public string CostoRender { get { return (Costo != 0) ? ((decimal)Costo).ToString("###,##0.00###") : ""; } }
    public string ConteoFisicoRender { get { return (ConteoFisico != 0) ? ((decimal)ConteoFisico).ToString("###,##0.00###") : ""; } }
    /// <summary>
    /// Amounts use a fixed two decimals, unlike the quantity renders around it. For example,
    /// 15320.756 gives "15,320.76".
    /// </summary>
    public string ImporteCostoConteoFisicoRender { get { return (ImporteCostoConteoFisico != 0) ? ((decimal)ImporteCostoConteoFisico).ToString("###,##0.00") : ""; } }
    /// <summary>
    /// Zero pending quantity is shown blank, using the same five-decimal quantity format.
    /// </summary>
    public string PendientePorSurtirRender { get { return (PendientePorSurtir != 0) ? ((decimal)PendientePorSurtir).ToString("###,##0.00###") : ""; } }

    /// <summary>
    /// Diferencia and ImporteDiferencia have no zero check. A zero difference shows as "0.00"
    /// instead of blank, and a negative one keeps its sign, e.g. -3.5 gives "-3.50".
    /// </summary>
    public string DiferenciaRender { get { return ((decimal)Diferencia).ToString("###,##0.00###"); } }
    public string ImporteDiferenciaRender { get { return ((decimal)ImporteDiferencia).ToString("###,##0.00"); } }

    /// <summary>
    /// Each adjustment date renders as day/month/year, or blank when null. In a custom format
    /// string the "/" is replaced by the current culture's date separator, so the slashes can
    /// differ by locale.
    /// </summary>
    public string FechaAjuste1Render { get { return (FechaAjuste1 != null) ? ((DateTime)FechaAjuste1).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste2Render { get { return (FechaAjuste2 != null) ? ((DateTime)FechaAjuste2).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste3Render { get { return (FechaAjuste3 != null) ? ((DateTime)FechaAjuste3).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste4Render { get { return (FechaAjuste4 != null) ? ((DateTime)FechaAjuste4).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste5Render { get { return (FechaAjuste5 != null) ? ((DateTime)FechaAjuste5).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste6Render { get { return (FechaAjuste6 != null) ? ((DateTime)FechaAjuste6).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste7Render { get { return (FechaAjuste7 != null) ? ((DateTime)FechaAjuste7).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste8Render { get { return (FechaAjuste8 != null) ? ((DateTime)FechaAjuste8).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste9Render { get { return (FechaAjuste9 != null) ? ((DateTime)FechaAjuste9).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste10Render { get { return (FechaAjuste10 != null) ? ((DateTime)FechaAjuste10).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste11Render { get { return (FechaAjuste11 != null) ? ((DateTime)FechaAjuste11).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste12Render { get { return (FechaAjuste12 != null) ? ((DateTime)FechaAjuste12).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste13Render { get { return (FechaAjuste13 != null) ? ((DateTime)FechaAjuste13).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste14Render { get { return (FechaAjuste14 != null) ? ((DateTime)FechaAjuste14).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste15Render { get { return (FechaAjuste15 != null) ? ((DateTime)FechaAjuste15).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste16Render { get { return (FechaAjuste16 != null) ? ((DateTime)FechaAjuste16).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste17Render { get { return (FechaAjuste17 != null) ? ((DateTime)FechaAjuste17).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste18Render { get { return (FechaAjuste18 != null) ? ((DateTime)FechaAjuste18).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste19Render { get { return (FechaAjuste19 != null) ? ((DateTime)FechaAjuste19).ToString("dd/MM/yyyy") : ""; } }
    public string FechaAjuste20Render { get { return (FechaAjuste20 != null) ? ((DateTime)FechaAjuste20).ToString("dd/MM/yyyy") : ""; } }

    /// <summary>
    /// Adjustment quantities use two decimals, not the five-decimal quantity format above. For
    /// example, 2.1267 shows as "2.13", and 0 shows as blank.
    /// </summary>
    public string CantidadAjuste1Render { get { return (CantidadAjuste1 != 0) ? ((decimal)CantidadAjuste1).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste2Render { get { return (CantidadAjuste2 != 0) ? ((decimal)CantidadAjuste2).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste3Render { get { return (CantidadAjuste3 != 0) ? ((decimal)CantidadAjuste3).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste4Render { get { return (CantidadAjuste4 != 0) ? ((decimal)CantidadAjuste4).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste5Render { get { return (CantidadAjuste5 != 0) ? ((decimal)CantidadAjuste5).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste6Render { get { return (CantidadAjuste6 != 0) ? ((decimal)CantidadAjuste6).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste7Render { get { return (CantidadAjuste7 != 0) ? ((decimal)CantidadAjuste7).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste8Render { get { return (CantidadAjuste8 != 0) ? ((decimal)CantidadAjuste8).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste9Render { get { return (CantidadAjuste9 != 0) ? ((decimal)CantidadAjuste9).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste10Render { get { return (CantidadAjuste10 != 0) ? ((decimal)CantidadAjuste10).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste11Render { get { return (CantidadAjuste11 != 0) ? ((decimal)CantidadAjuste11).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste12Render { get { return (CantidadAjuste12 != 0) ? ((decimal)CantidadAjuste12).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste13Render { get { return (CantidadAjuste13 != 0) ? ((decimal)CantidadAjuste13).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste14Render { get { return (CantidadAjuste14 != 0) ? ((decimal)CantidadAjuste14).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste15Render { get { return (CantidadAjuste15 != 0) ? ((decimal)CantidadAjuste15).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste16Render { get { return (CantidadAjuste16 != 0) ? ((decimal)CantidadAjuste16).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste17Render { get { return (CantidadAjuste17 != 0) ? ((decimal)CantidadAjuste17).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste18Render { get { return (CantidadAjuste18 != 0) ? ((decimal)CantidadAjuste18).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste19Render { get { return (CantidadAjuste19 != 0) ? ((decimal)CantidadAjuste19).ToString("###,##0.00") : ""; } }
    public string CantidadAjuste20Render { get { return (CantidadAjuste20 != 0) ? ((decimal)CantidadAjuste20).ToString("###,##0.00") : ""; } }

    /// <summary>
    /// Totals and amounts are blank when zero, unlike DiferenciaRender and ImporteDiferenciaRender,
    /// which always print a number.
    /// </summary>
    public string TotalAjustesRender { get { return (TotalAjustes != 0) ? ((decimal)TotalAjustes).ToString("###,##0.00") : ""; } }
    public string ImporteTotalAjustesRender { get { return (ImporteTotalAjustes != 0) ? ((decimal)ImporteTotalAjustes).ToString("###,##0.00") : ""; } }
    public string ImporteDiferenciaRealRender { get { return (ImporteDiferenciaReal != 0) ? ((decimal)ImporteDiferenciaReal).ToString("###,##0.00") : ""; } }

    /// <summary>
    /// Same zero-hiding, two-decimal format applied to the "Incluido" totals.
    /// </summary>
    public string TotalAjustesIncluidoRender { get { return (TotalAjustesIncluido != 0) ? ((decimal)TotalAjustesIncluido).ToString("###,##0.00") : ""; } }
    public string ImporteTotalAjustesIncluidoRender { get { return (ImporteTotalAjustesIncluido != 0) ? ((decimal)ImporteTotalAjustesIncluido).ToString("###,##0.00") : ""; } }
  }

  /// <summary>
  /// ObservableCollection raises CollectionChanged on add, remove, move and replace. Because the
  /// row type has no change notification, edits to a row's properties after it is added are not
  /// announced through this collection.
  /// </summary>
  public class ListaCapturasMovimientosInventariosFisicoConAjustes : System.Collections.ObjectModel.ObservableCollection<CapturasMovimientosInventariosFisicoConAjustes> { 
    /// <summary>
    /// Parameterless constructor only, so the list always starts empty and rows are added
    /// afterwards.
    /// </summary>
    public ListaCapturasMovimientosInventariosFisicoConAjustes() { }
  }

  /// <summary>
  /// Editable payment line. Every setter stores the value and then calls RaisePropertyChange with
  /// the property's own name, even when the new value equals the old one.
  /// </summary>
  public class CapturaPolizaDetalleOtroMetodoPago : PropertyChange {

    /// <summary>
    /// The name passed to RaisePropertyChange is a literal string. Renaming a property without
    /// updating the string leaves listeners waiting on the old name.
    /// </summary>
    private int _id; public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
    private int _orden; public int Orden { get { return _orden; } set { _orden = value; RaisePropertyChange("Orden"); } }

    /// <summary>
    /// Despite the "Id" prefix, these two properties hold object references of type CapturasSAT and
    /// CapturaPolizaDetalle, not numeric keys. Both may be null.
    /// </summary>
    private CapturasSAT _idCapturaSAT; public CapturasSAT IdCapturaSAT { get { return _idCapturaSAT; } set { _idCapturaSAT = value; RaisePropertyChange("IdCapturaSAT"); } }
    private CapturaPolizaDetalle _idCapturaPolizaDetalle; public CapturaPolizaDetalle IdCapturaPolizaDetalle { get { return _idCapturaPolizaDetalle; } set { _idCapturaPolizaDetalle = value; RaisePropertyChange("IdCapturaPolizaDetalle"); } }
    
    private MetodoPagoSAT _metodoPago; public MetodoPagoSAT MetodoPago { get { return _metodoPago; } set { _metodoPago = value; RaisePropertyChange("MetodoPago"); } }
    /// <summary>
    /// Non-nullable. An unset date is DateTime.MinValue, which FechaRender prints as "01/01/0001"
    /// with the culture's separator.
    /// </summary>
    private DateTime _fecha; public DateTime Fecha { get { return _fecha; } set { _fecha = value; RaisePropertyChange("Fecha"); } }
    private string _beneficiario; public string Beneficiario { get { return _beneficiario; } set { _beneficiario = value; RaisePropertyChange("Beneficiario"); } }
    /// <summary>
    /// Beneficiary and RFC are stored exactly as given, with no trimming or format check in this
    /// class.
    /// </summary>
    private string _rFC; public string RFC { get { return _rFC; } set { _rFC = value; RaisePropertyChange("RFC"); } }
    /// <summary>
    /// Monto and TipoCambio are decimals. Zero or negative values are hidden by their Render
    /// properties.
    /// </summary>
    private decimal _monto; public decimal Monto { get { return _monto; } set { _monto = value; RaisePropertyChange("Monto"); } }
    private MonedaSAT _moneda; public MonedaSAT Moneda { get { return _moneda; } set { _moneda = value; RaisePropertyChange("Moneda"); } }
    private decimal _tipoCambio; public decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; RaisePropertyChange("TipoCambio"); } }

    /// <summary>
    /// The Render properties have empty setters, so a two-way binding can write to them without an
    /// error and the written text is discarded. The shown setters pass only their own property
    /// name, so no notification here is raised under a Render name.
    /// </summary>
    public string FechaRender { get { return this.Fecha.ToString("dd/MM/yyyy"); } set { } }
    /// <summary>
    /// Returns the referenced object's Nombre, or an empty string when no payment method is set.
    /// </summary>
    public string MetodoPagoRender { get { return (this.MetodoPago == null) ? "" : this.MetodoPago.Nombre; } set { } }
    /// <summary>
    /// Same null handling for the currency: blank when Moneda is null, otherwise its Nombre.
    /// </summary>
    public string MonedaRender { get { return (this.Moneda == null) ? "" : this.Moneda.Nombre; } set { } }
    /// <summary>
    /// Only positive amounts are shown. Zero and negative amounts both render blank, and a positive
    /// one gets two decimals with grouping, e.g. 1500 gives "1,500.00".
    /// </summary>
    public string MontoRender { get { return (this.Monto > 0) ? this.Monto.ToString("#,##0.00") : ""; } set { } }
    /// <summary>
    /// Exchange rate uses the same rule: blank unless greater than zero, otherwise two decimals, so
    /// 17.4567 shows as "17.46".
    /// </summary>
    public string TipoCambioRender { get { return (this.TipoCambio > 0) ? this.TipoCambio.ToString("#,##0.00") : ""; } set { } }
  }

}
