/*
 * Holds one row of physical-inventory data for an item. The row carries company, branch, account,
 * concept, unit, line, category and article keys with their names, the system stock against the
 * physical count, cost, the differences and their amounts, the applied and cancelled dates, and a
 * lot list. Every property is a plain get/set over its own field, with no validation or
 * computation. Figures such as Diferencia or the difference amounts must therefore be worked out,
 * and kept consistent, by whoever fills the object.
 */
using System;
    
namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Mutable data holder with no base class and no interfaces, so it raises no change
    /// notification; code that displays it must re-read the values after a property is set.
    /// </summary>
    public class MovimientoInventarioFisicoDetalleNoCapturados
    {
        /// <summary>
        /// _id and _idEmpresa are separate from the Clave fields; nothing here ties an Id to
        /// EmpresaClave or to any other key.
        /// </summary>
        private int _id;
        private int _idEmpresa;
        private int _EmpresaClave;
        private string _EmpresaNombre;
        private int _SucursalClave;
        private string _SucursalNombre;
        private int _CuentaClave;
        private string _CuentaNombre;
        /// <summary>
        /// This field is not nullable, so until it is set Fecha reads DateTime.MinValue, unlike the
        /// nullable applied and cancelled dates below, which read null.
        /// </summary>
        private System.DateTime _Fecha;
        private int _ConcClave;
        private string _ConcNombre;
        private int _uniClave;
        private string _uniNombre;
        private int _LineaClave;
        private string _LineaNombre;
        private string _LineaImpresion;
        private string _ArtSerClave;
        private string _ArtSerNombre;
        /// <summary>
        /// Stock, cost, count and amount fields are stored independently. Setting ConteoFisico does
        /// not update Diferencia, ImporteConteoFisico or the difference amounts, so a caller that
        /// changes one must recompute the others itself.
        /// </summary>
        private decimal _ExistenciaSistema;
        private decimal _ImporteExistenciaSistema;
        private decimal _Costo;
        private decimal _ConteoFisico;
        private decimal _pendientePorSurtir;
        private decimal _importeDifSobrante;
        private decimal _importeDifFaltante;
        private decimal _importeAbsolutoDiferencias;
        private decimal _ImporteConteoFisico;
        private decimal _Diferencia;
        /// <summary>
        /// Integer, unlike the decimal quantities around it, so fractional values cannot be stored
        /// here.
        /// </summary>
        private int _confiabilidad;
        private decimal _Importe;
        private int _Folio;
        private bool _aplicado;
        /// <summary>
        /// The applied date and the applied time are kept in two nullable fields; neither is
        /// derived from the other or from _aplicado.
        /// </summary>
        private DateTime? _fechaAplicado;
        private DateTime? _horaAplicado;
        private string _observaciones;
        private DateTime? _fechaCancelado;
        private int _categoriaClave;
        private string _categoriaNombre;
        /// <summary>
        /// Held as a string, not a number, so any arithmetic on it needs parsing first.
        /// </summary>
        private string _cantConversion;
        private string _codigoProveedor;
        /// <summary>
        /// No initializer or constructor code creates this list, so ListaLotesdeInventario reads
        /// null on a new object until it is assigned.
        /// </summary>
        private ListaLotesdeInventarioFisico _listaLotesdeInventario;
        private int _capturoClave;
        private string _capturoNombre;

        /// <summary>
        /// Leaves every field at its default: 0 for numbers, null for strings, the list and the
        /// nullable dates, and false for Aplicado.
        /// </summary>
        public MovimientoInventarioFisicoDetalleNoCapturados() { }

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// The property name is lower-case idEmpresa while the others are Pascal case; name-based
        /// binding or mapping must use this exact spelling.
        /// </summary>
        public int idEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        public int EmpresaClave
        {
            get { return _EmpresaClave; }
            set { _EmpresaClave = value; }
        }
        public string EmpresaNombre
        {
            get { return _EmpresaNombre; }
            set { _EmpresaNombre = value; }
        }
        public int SucursalClave
        {
            get { return _SucursalClave; }
            set { _SucursalClave = value; }
        }
        public string SucursalNombre
        {
            get { return _SucursalNombre; }
            set { _SucursalNombre = value; }
        }
        public int CuentaClave
        {
            get { return _CuentaClave; }
            set { _CuentaClave = value; }
        }
        public string CuentaNombre
        {
            get { return _CuentaNombre; }
            set { _CuentaNombre = value; }
        }
        public DateTime Fecha
        {
            set { _Fecha = value; }
            get { return _Fecha; }
        }
        public int ConcClave
        {
            get { return _ConcClave; }
            set { _ConcClave = value; }
        }
        public string ConcNombre
        {
            get { return _ConcNombre; }
            set { _ConcNombre = value; }
        }
        /// <summary>
        /// UniClave and UniNombre wrap _uniClave and _uniNombre; the capitalisation of the property
        /// names and the field names differs.
        /// </summary>
        public int UniClave
        {
            get { return _uniClave; }
            set { _uniClave = value; }
        }
        public string UniNombre
        {
            get { return _uniNombre; }
            set { _uniNombre = value; }
        }
        public int LineaClave
        {
            get { return _LineaClave; }
            set { _LineaClave = value; }
        }
        public string LineaNombre
        {
            get { return _LineaNombre; }
            set { _LineaNombre = value; }
        }
        public string LineaImpresion
        {
            get { return _LineaImpresion; }
            set { _LineaImpresion = value; }
        }
        public string ArtSerClave
        {
            get { return _ArtSerClave; }
            set { _ArtSerClave = value; }
        }
        public string ArtSerNombre
        {
            get { return _ArtSerNombre; }
            set { _ArtSerNombre = value; }
        }
        public decimal ExistenciaSistema
        {
            get { return _ExistenciaSistema; }
            set { _ExistenciaSistema = value; }
        }
        public decimal ImporteExistenciaSistema
        {
            get { return _ImporteExistenciaSistema; }
            set { _ImporteExistenciaSistema = value; }
        }
        public decimal Costo
        {
            get { return _Costo; }
            set { _Costo = value; }
        }
        public decimal ConteoFisico
        {
            get { return _ConteoFisico; }
            set { _ConteoFisico = value; }
        }
        /// <summary>
        /// Spelled PendienteporSurtir, with a lower-case p in por, unlike its field
        /// _pendientePorSurtir.
        /// </summary>
        public decimal PendienteporSurtir
        {
            set { _pendientePorSurtir = value; }
            get { return _pendientePorSurtir; }
        }
        public decimal ImporteDifSobrante
        {
            set { _importeDifSobrante = value; }
            get { return _importeDifSobrante; }
        }
        public decimal ImporteDifFaltante
        {
            set { _importeDifFaltante = value; }
            get { return _importeDifFaltante; }
        }
        /// <summary>
        /// Stored as given, not computed from the sobrante and faltante amounts above.
        /// </summary>
        public decimal ImporteAbsolutoDiferencias
        {
            set { _importeAbsolutoDiferencias = value; }
            get { return _importeAbsolutoDiferencias; }
        }
        public decimal ImporteConteoFisico
        {
            get { return _ImporteConteoFisico; }
            set { _ImporteConteoFisico = value; }
        }
        public decimal Diferencia
        {
            get { return _Diferencia; }
            set { _Diferencia = value; }
        }
        public int Confiabilidad
        {
            get { return _confiabilidad; }
            set { _confiabilidad = value; }
        }
        public decimal Importe
        {
            set { _Importe = value; }
            get { return _Importe; }
        }
        public int Folio
        {
            get { return _Folio; }
            set { _Folio = value; }
        }
        /// <summary>
        /// Aplicado is independent of FechaAplicado and HoraAplicado; setting it to true leaves
        /// both dates null unless they are assigned too.
        /// </summary>
        public bool Aplicado
        {
            set { _aplicado = value; }
            get { return _aplicado; }
        }
        public DateTime? FechaAplicado
        {
            set { _fechaAplicado = value; }
            get { return _fechaAplicado; }
        }
        public DateTime? HoraAplicado
        {
            set { _horaAplicado = value; }
            get { return _horaAplicado; }
        }
        public string Observaciones
        {
            set { _observaciones = value; }
            get { return _observaciones; }
        }
        /// <summary>
        /// Nullable, so a row may carry no cancellation date; nothing else in this class records
        /// cancellation.
        /// </summary>
        public DateTime? FechaCancelado
        {
            set { _fechaCancelado = value; }
            get { return _fechaCancelado; }
        }
        public int CategoriaClave
        {
            get { return _categoriaClave; }
            set { _categoriaClave = value; }
        }
        public string CategoriaNombre
        {
            get { return _categoriaNombre; }
            set { _categoriaNombre = value; }
        }
        public string CantConversion
        {
            set { _cantConversion = value; }
            get { return _cantConversion; }
        }
        public string CodigoProveedor
        {
            set { _codigoProveedor = value; }
            get { return _codigoProveedor; }
        }
        public ListaLotesdeInventarioFisico ListaLotesdeInventario
        {
            get { return _listaLotesdeInventario; }
            set { _listaLotesdeInventario = value; }
        }
        /// <summary>
        /// CapturoClave and CapturoNombre are separate fields; setting one does not look up or
        /// change the other.
        /// </summary>
        public int CapturoClave
        {
            set { _capturoClave = value; }
            get { return _capturoClave; }
        }
        public string CapturoNombre
        {
            set { _capturoNombre = value; }
            get { return _capturoNombre; }
        }
    }
}
