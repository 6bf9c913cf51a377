/*
 * Describes one inventory lot and its context: the owning company, branch, inventory account and
 * article. It also holds the lot's number and identifier, its registration, last-movement and
 * expiry dates, the entry/exit concepts for its creation and its last movement, and its quantities
 * and status. It is a data contract, and ListaLotesdeInventarioFisico is an observable collection
 * of lots. Every property only stores its field. Balances, dates and status names are supplied
 * from outside, and the class checks none of them.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class LotesdeInventarioFisico 
    {
        #region "Atributos"
        private int _id;
        /// <summary>
        /// Keeps the related movement detail as an object. Its property has no [DataMember], so
        /// only IdMovimientosInventarioFisico survives serialization, and the object is null on the
        /// receiving side.
        /// </summary>
        private MovimientosInventarioFisicoDetalle _movimientosInventarioFisicoDetalle;

        private int _idMovimientosInventarioFisico;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;        
        private CuentaInventarioDTO _cuentaInventario;        
        private ArticuloDTO _articulo;        
        private int _numero;
        private string _identificador;
        /// <summary>
        /// FechaRegistro and FechaUltimoMovimiento are non-nullable, so an unset value reads as
        /// DateTime.MinValue. FechaCaducidad is nullable and can be null when a lot has no expiry
        /// date.
        /// </summary>
        private DateTime _fechaRegistro;
        private DateTime _fechaUltimoMovimiento;
        private DateTime? _fechaCaducidad;
        /// <summary>
        /// CodigoCaducidad is a separate string. Nothing here derives it from FechaCaducidad or
        /// checks it against that date.
        /// </summary>
        private string _codigoCaducidad;
        private ConceptoEntradaSalida _conceptoES;
        private ConceptoEntradaSalida _conceptoESUltimoMovimiento;
        /// <summary>
        /// The quantity fields are independent, and Saldo is not computed from CantidadOriginal,
        /// CantidadEnEntradas and CantidadEnSalidas. Code that changes one must update the others.
        /// For example, raising CantidadEnSalidas from 0 to 5 on a lot whose Saldo is 10 leaves
        /// Saldo at 10.
        /// </summary>
        private decimal _cantidadOriginal;
        private decimal _cantidadEnSalidas;
        private decimal _cantidadEnEntradas;
        private decimal _saldo;
        /// <summary>
        /// CantidadUltimoMovimiento, FechaUltimoMovimiento and ConceptoESUltimoMovimiento are each
        /// set separately, and nothing keeps them describing the same movement.
        /// </summary>
        private decimal _cantidadUltimoMovimiento;
        private string _descripcion;
        private string _descripcionAdicional;
        /// <summary>
        /// Estatus and NombreEstatus are not linked. Changing Estatus leaves NombreEstatus as it
        /// was, so both must be set together.
        /// </summary>
        private TiposdeEstatusdeLotes _estatus;
        /// <summary>
        /// EsProduccionInterna is false unless a caller sets it.
        /// </summary>
        private bool _esProduccionInterna;
        private string _nombreEstatus;
        #endregion
        #region "Propiedades"
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public MovimientosInventarioFisicoDetalle MovimientosInventarioFisicoDetalle
        {
            get { return _movimientosInventarioFisicoDetalle; }
            set { _movimientosInventarioFisicoDetalle = value; }
        }

        [DataMember]
        public int IdMovimientosInventarioFisico
        {
            get { return _idMovimientosInventarioFisico; }
            set { _idMovimientosInventarioFisico = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]        
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        [DataMember]        
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        [DataMember]        
        public int Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }
        [DataMember]        
        public string Identificador
        {
            get { return _identificador; }
            set { _identificador = value; }
        }
        [DataMember]        
        public DateTime FechaRegistro
        {
            get { return _fechaRegistro; }
            set { _fechaRegistro = value; }
        }
        [DataMember]
        public DateTime FechaUltimoMovimiento
        {
            get { return _fechaUltimoMovimiento; }
            set { _fechaUltimoMovimiento = value; }
        }
        [DataMember]
        public DateTime? FechaCaducidad
        {
            get { return _fechaCaducidad; }
            set { _fechaCaducidad = value; }
        }
        [DataMember]
        public string CodigoCaducidad
        {
            get { return _codigoCaducidad; }
            set { _codigoCaducidad = value; }
        }
        [DataMember]
        public ConceptoEntradaSalida ConceptoES
        {
            get { return _conceptoES; }
            set { _conceptoES = value; }
        }
        [DataMember]
        public ConceptoEntradaSalida ConceptoESUltimoMovimiento
        {
            get { return _conceptoESUltimoMovimiento; }
            set { _conceptoESUltimoMovimiento = value; }
        }
        [DataMember]
        public decimal CantidadOriginal
        {
            get { return _cantidadOriginal; }
            set { _cantidadOriginal = value; }
        }
        [DataMember]
        public decimal CantidadEnSalidas
        {
            get { return _cantidadEnSalidas; }
            set { _cantidadEnSalidas = value; }
        }
        [DataMember]
        public decimal CantidadEnEntradas
        {
            get { return _cantidadEnEntradas; }
            set { _cantidadEnEntradas = value; }
        }
        [DataMember]
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }
        [DataMember]
        public decimal CantidadUltimoMovimiento
        {
            get { return _cantidadUltimoMovimiento; }
            set { _cantidadUltimoMovimiento = value; }
        }
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }
        [DataMember]
        public string DescripcionAdicional
        {
            get { return _descripcionAdicional; }
            set { _descripcionAdicional = value; }
        }

        [DataMember]
        public TiposdeEstatusdeLotes Estatus
        {
            get { return _estatus; }
            set { _estatus = value; }
        }
        [DataMember]
        public bool EsProduccionInterna
        {
            get { return _esProduccionInterna; }
            set { _esProduccionInterna = value; }
        }
        [DataMember]
        public string NombreEstatus
        {
            get { return _nombreEstatus; }
            set { _nombreEstatus = value; }
        }
        #endregion
    }

    /// <summary>
    /// Raises CollectionChanged when lots are added, removed or replaced. It raises nothing when a
    /// lot's properties change, because the lot class does not implement change notification.
    /// </summary>
    public class ListaLotesdeInventarioFisico : ObservableCollection<LotesdeInventarioFisico>
    {

    }
}
