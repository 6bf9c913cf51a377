/*
 * Holds one row of a fixed-asset schedule. It covers company, branch and asset identity,
 * acquisition and disposal data, deductible amounts, depreciation figures for several periods,
 * inflation-update inputs, the accounts and cost center to post to, and balances split between
 * retired and current assets. Every property is a DataMember of a DataContract, so the whole row
 * is serialized. None of them computes or checks a value; all figures arrive already calculated
 * and are only carried.
 */
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
[DataContract()]
public class CedulaActivoFijo
{

    #region variables y propiedades

    /// <summary>
    /// Company and branch ids, keys and names are copied values, not references, so renaming a
    /// company elsewhere does not change a row already built.
    /// </summary>
    private int _empresaId;
    [DataMember()]
    public int EmpresaId
    {
        set { _empresaId = value; }
        get { return _empresaId; }
    }

    private int _empresaClave;
    [DataMember()]
    public int EmpresaClave
    {
        set { _empresaClave = value; }
        get { return _empresaClave; }
    }

    private string _empresaNombre;
    [DataMember()]
    public string EmpresaNombre
    {
        set { _empresaNombre = value; }
        get { return _empresaNombre; }
    }

    private int _sucursalId;
    [DataMember()]
    public int SucursalId
    {
        set { _sucursalId = value; }
        get { return _sucursalId; }
    }

    private int _sucursalClave;
    [DataMember()]
    public int SucursalClave
    {
        set { _sucursalClave = value; }
        get { return _sucursalClave; }
    }

    private string _sucursalNombre;
    [DataMember()]
    public string SucursalNombre
    {
        set { _sucursalNombre = value; }
        get { return _sucursalNombre; }
    }

    private int _activoFijoId;
    [DataMember()]
    public int ActivoFijoId
    {
        set { _activoFijoId = value; }
        get { return _activoFijoId; }
    }

    private int _activoFijoClave;
    [DataMember()]
    public int ActivoFijoClave
    {
        set { _activoFijoClave = value; }
        get { return _activoFijoClave; }
    }

    private string _activoFijoNombre;
    [DataMember()]
    public string ActivoFijoNombre
    {
        set { _activoFijoNombre = value; }
        get { return _activoFijoNombre; }
    }

    /// <summary>
    /// ActivoFijoLineaImpresion, ActivoFijoNivel and ActivoFijoNumeroNivel are stored as given. The
    /// class does not relate them to each other or to the asset's id and key.
    /// </summary>
    private string _activoFijoLineaImpresion;
    [DataMember()]
    public string ActivoFijoLineaImpresion
    {
        set { _activoFijoLineaImpresion = value; }
        get { return _activoFijoLineaImpresion; }
    }

    private int _activoFijoNivel;
    [DataMember()]
    public int ActivoFijoNivel
    {
        set { _activoFijoNivel = value; }
        get { return _activoFijoNivel; }
    }

    private int _activoFijoNumeroNivel;
    [DataMember()]
    public int ActivoFijoNumeroNivel
    {
        set { _activoFijoNumeroNivel = value; }
        get { return _activoFijoNumeroNivel; }
    }

    /// <summary>
    /// The acquisition date is a string, not a DateTime. Its format is whatever the filler wrote,
    /// and no date arithmetic can be done on it here.
    /// </summary>
    private string _fechaAdquisicion;
    [DataMember()]
    public string FechaAdquisicion
    {
        set { _fechaAdquisicion = value; }
        get { return _fechaAdquisicion; }
    }

    /// <summary>
    /// ImporteDeducible and ImporteNoDeducible are stored apart from importeTotal; nothing here
    /// keeps the total equal to their sum.
    /// </summary>
    private decimal _importeDeducible;
    [DataMember()]
    public decimal ImporteDeducible
    {
        set { _importeDeducible = value; }
        get { return _importeDeducible; }
    }

    private decimal _importeNoDeducible;
    [DataMember()]
    public decimal ImporteNoDeducible
    {
        set { _importeNoDeducible = value; }
        get { return _importeNoDeducible; }
    }

    /// <summary>
    /// With no Name on the DataMember, the serialized member name follows the property name. This
    /// one therefore goes out as importeTotal in lower case, while its neighbours start with a
    /// capital.
    /// </summary>
    private decimal _importeTotal;
    [DataMember()]
    public decimal importeTotal
    {
        set { _importeTotal = value; }
        get { return _importeTotal; }
    }

    /// <summary>
    /// The depreciation figures (annual, accumulated, for the period, updated, and current
    /// accumulated) are independent decimals; none is derived from another in this class.
    /// </summary>
    private decimal _depreciacionAnual;
    [DataMember()]
    public decimal DepreciacionAnual
    {
        set { _depreciacionAnual = value; }
        get { return _depreciacionAnual; }
    }

    private decimal _depreciacionAcumulada;
    [DataMember()]
    public decimal DepreciacionAcumulada
    {
        set { _depreciacionAcumulada = value; }
        get { return _depreciacionAcumulada; }
    }

    private decimal _depreciacionPeriodo;
    [DataMember()]
    public decimal DepreciacionPeriodo
    {
        set { _depreciacionPeriodo = value; }
        get { return _depreciacionPeriodo; }
    }

    private decimal _depreciacionPeriodoActualizada;
    [DataMember()]
    public decimal DepreciacionPeriodoActualizada
    {
        set { _depreciacionPeriodoActualizada = value; }
        get { return _depreciacionPeriodoActualizada; }
    }

    private decimal _depreciacionAcumuladaActual;
    [DataMember()]
    public decimal DepreciacionAcumuladaActual
    {
        set { _depreciacionAcumuladaActual = value; }
        get { return _depreciacionAcumuladaActual; }
    }

    /// <summary>
    /// Each posting account comes as an int id plus a string, both set by the caller. The id and
    /// text are not checked against each other.
    /// </summary>
    private int _cuentaCargoGastoId;
    [DataMember()]
    public int CuentaCargoGastoId
    {
        set { _cuentaCargoGastoId = value; }
        get { return _cuentaCargoGastoId; }
    }

    private string _cuentaCargoGasto;
    [DataMember()]
    public string CuentaCargoGasto
    {
        set { _cuentaCargoGasto = value; }
        get { return _cuentaCargoGasto; }
    }

    private int _cuentaAbonoDepreciacionId;
    [DataMember()]
    public int CuentaAbonoDepreciacionId
    {
        set { _cuentaAbonoDepreciacionId = value; }
        get { return _cuentaAbonoDepreciacionId; }
    }

    private string _cuentaAbonoDepreciacion;
    [DataMember()]
    public string CuentaAbonoDepreciacion
    {
        set { _cuentaAbonoDepreciacion = value; }
        get { return _cuentaAbonoDepreciacion; }
    }

    private int _cuentaCargoActualizadaId;
    [DataMember()]
    public int CuentaCargoActualizadaId
    {
        set { _cuentaCargoActualizadaId = value; }
        get { return _cuentaCargoActualizadaId; }
    }

    private string _cuentaCargoActualizada;
    [DataMember()]
    public string CuentaCargoActualizada
    {
        set { _cuentaCargoActualizada = value; }
        get { return _cuentaCargoActualizada; }
    }

    private int _cuentaAbonoActualizadaId;
    [DataMember()]
    public int CuentaAbonoActualizadaId
    {
        set { _cuentaAbonoActualizadaId = value; }
        get { return _cuentaAbonoActualizadaId; }
    }

    private string _cuentaAbonoActualizada;
    [DataMember()]
    public string CuentaAbonoActualizada
    {
        set { _cuentaAbonoActualizada = value; }
        get { return _cuentaAbonoActualizada; }
    }

    /// <summary>
    /// The cost center follows the same id and text pair pattern as the accounts.
    /// </summary>
    private int _centroCostoId;
    [DataMember()]
    public int CentroCostoId
    {
        set { _centroCostoId = value; }
        get { return _centroCostoId; }
    }

    private string _centroCosto;
    [DataMember()]
    public string CentroCosto
    {
        set { _centroCosto = value; }
        get { return _centroCosto; }
    }

    /// <summary>
    /// FechaBaja is a string like FechaAdquisicion; nothing here checks that it falls after
    /// acquisition.
    /// </summary>
    private string _fechaBaja;
    [DataMember()]
    public string FechaBaja
    {
        set { _fechaBaja = value; }
        get { return _fechaBaja; }
    }

    /// <summary>
    /// PolizaAdquisicion and PolizaBaja hold entry references as text.
    /// </summary>
    private string _polizaAdquisicion;
    [DataMember()]
    public string PolizaAdquisicion
    {
        set { _polizaAdquisicion = value; }
        get { return _polizaAdquisicion; }
    }

    private string _polizaBaja;
    [DataMember()]
    public string PolizaBaja
    {
        set { _polizaBaja = value; }
        get { return _polizaBaja; }
    }

    /// <summary>
    /// Meses and MesesMedio are decimals, so fractional month counts can be stored.
    /// </summary>
    private decimal _meses;
    [DataMember()]
    public decimal Meses
    {
        set { _meses = value; }
        get { return _meses; }
    }

    private decimal _mesesMedio;
    [DataMember()]
    public decimal MesesMedio
        {
        set { _mesesMedio = value; }
        get { return _mesesMedio; }
    }
    
    /// <summary>
    /// INPCMedio and INPCAdquisicion are index values, and Factor is stored separately. The class
    /// does not divide one by the other, so whoever fills the row must set Factor in line with
    /// them.
    /// </summary>
    private decimal _iNPCMedio;
    [DataMember()]
    public decimal INPCMedio
    {
        set { _iNPCMedio = value; }
        get { return _iNPCMedio; }
    }

    private decimal _iNPCAdquisicion;
    [DataMember()]
    public decimal INPCAdquisicion
    {
        set { _iNPCAdquisicion = value; }
        get { return _iNPCAdquisicion; }
    }

    private decimal _factor;
    [DataMember()]
    public decimal Factor
    {
        set { _factor = value; }
        get { return _factor; }
    }

    /// <summary>
    /// DepreciacionMeses and DepreciacionMesesActualizada hold the plain and updated amounts for
    /// the months counted, as supplied.
    /// </summary>
    private decimal _depreciacionMeses;
    [DataMember()]
    public decimal DepreciacionMeses
    {
        set { _depreciacionMeses = value; }
        get { return _depreciacionMeses; }
    }

    private decimal _depreciacionMesesActualizada;
    [DataMember()]
    public decimal DepreciacionMesesActualizada
    {
        set { _depreciacionMesesActualizada = value; }
        get { return _depreciacionMesesActualizada; }
    }

    /// <summary>
    /// Previous- and current-year depreciation sit beside PorDepreciar; no balance rule between
    /// them is enforced.
    /// </summary>
    private decimal _depreciacionEjercicioAnterior;
    [DataMember()]
    public decimal DepreciacionEjercicioAnterior
    {
        set { _depreciacionEjercicioAnterior = value; }
        get { return _depreciacionEjercicioAnterior; }
    }

    private decimal _depreciacionEjercicioActual;
    [DataMember()]
    public decimal DepreciacionEjercicioActual
    {
        set { _depreciacionEjercicioActual = value; }
        get { return _depreciacionEjercicioActual; }
    }

    private decimal _porDepreciar;
    [DataMember()]
    public decimal PorDepreciar
    {
        set { _porDepreciar = value; }
        get { return _porDepreciar; }
    }

    /// <summary>
    /// PonerDiferencia is a flag beside Diferencia. This class attaches no behaviour to it, so its
    /// effect rests on the code that reads the row.
    /// </summary>
    private decimal _diferencia;
    [DataMember()]
    public decimal Diferencia
    {
        set { _diferencia = value; }
        get { return _diferencia; }
    }
        
    private bool _ponerDiferencia;
    [DataMember()]
    public bool PonerDiferencia
    {
        set { _ponerDiferencia = value; }
        get { return _ponerDiferencia; }
    }

    /// <summary>
    /// Totals and accumulated depreciation are split into Baja and Vigente pairs. Their sums are
    /// not checked against importeTotal or DepreciacionAcumulada.
    /// </summary>
    private decimal _valorTotalBaja;
    [DataMember()]
    public decimal ValorTotalBaja
    {
        set { _valorTotalBaja = value; }
        get { return _valorTotalBaja; }
    }

    private decimal _valorTotalVigente;
    [DataMember()]
    public decimal ValorTotalVigente
    {
        set { _valorTotalVigente = value; }
        get { return _valorTotalVigente; }
    }

    private decimal _depreciacionAcumuladaBaja;
    [DataMember()]
    public decimal DepreciacionAcumuladaBaja
    {
        set { _depreciacionAcumuladaBaja = value; }
        get { return _depreciacionAcumuladaBaja; }
    }

    private decimal _depreciacionAcumuladaVigente;
    [DataMember()]
    public decimal DepreciacionAcumuladaVigente
    {
        set { _depreciacionAcumuladaVigente = value; }
        get { return _depreciacionAcumuladaVigente; }
    }

    /// <summary>
    /// The two deduction balances, accounting and updated, are stored independently.
    /// </summary>
    private decimal _saldoDeduccionContable;
    [DataMember()]
    public decimal SaldoDeduccionContable
    {
        set { _saldoDeduccionContable = value; }
        get { return _saldoDeduccionContable; }
    }

    private decimal _saldoDeduccionActualizada;
    [DataMember()]
    public decimal SaldoDeduccionActualizada
    {
        set { _saldoDeduccionActualizada = value; }
        get { return _saldoDeduccionActualizada; }
    }
    #endregion

    #region constructores
    /// <summary>
    /// The DataContract serializer creates instances without calling this constructor. Field
    /// defaults (0, null, false) are what a deserialized row starts from for any missing member.
    /// </summary>
    public CedulaActivoFijo()
	{
    }
    #endregion
}
}
