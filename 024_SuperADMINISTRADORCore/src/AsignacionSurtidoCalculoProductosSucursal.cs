/*
 * Carries one row of a per-branch stock-assignment calculation for a single article: its
 * identifiers (Id, Clave), the owning company, branch, inventory account and article, then a set
 * of decimal quantities and a modification date. The class only stores values. Each property reads
 * and writes its own backing field with no checks, so any relation among the quantities has to be
 * kept by the code that fills the object. Only members marked DataMember take part in
 * data-contract serialization, and that serializer builds instances without running either
 * constructor.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AsignacionSurtidoCalculoProductosSucursal
    {

        /// <summary>
        /// Id and Clave are the only fields the second constructor sets; the reference-typed fields
        /// stay null until assigned.
        /// </summary>
        private int _id;
        private int _clave;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventarioDTO _cuentaInventario;
        private ArticuloServicio _articulo;
        /// <summary>
        /// The quantity fields are decimal and start at zero, so an unfilled row reads as zero
        /// rather than as missing.
        /// </summary>
        private decimal _existencia;
        private decimal _transito;
        private decimal _PedidosDemanda;
        private decimal _pronostico;
        private decimal _faltante;
        private ClasificacionVentaTipos _clasificacionProductos;
        /// <summary>
        /// Cobertura is the one whole-number figure in the row, so a fractional value must be
        /// rounded or truncated before it is stored here.
        /// </summary>
        private int _cobertura;
        private decimal _factorDeAsignacion;
        private decimal _asignacion;
        private decimal _porcentaje;
        private decimal _calculoAsignacion;
        private decimal _campoT;
        /// <summary>
        /// If left unset it keeps DateTime.MinValue, since DateTime is a value type.
        /// </summary>
        private DateTime _fechaModificacion;

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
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
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMember]
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }

        [DataMember]
        public decimal Transito
        {
            get { return _transito; }
            set { _transito = value; }
        }

        [DataMember]
        public decimal PedidosDemanda
        {
            get { return _PedidosDemanda; }
            set { _PedidosDemanda = value; }
        }

        [DataMember]
        public decimal Pronostico
        {
            get { return _pronostico; }
            set { _pronostico = value; }
        }

        [DataMember]
        public decimal Faltante
        {
            get { return _faltante; }
            set { _faltante = value; }
        }

        [DataMember]
        public ClasificacionVentaTipos ClasificacionProductos
        {
            get { return _clasificacionProductos; }
            set { _clasificacionProductos = value; }
        }

        [DataMember]
        public int Cobertura
        {
            get { return _cobertura; }
            set { _cobertura = value; }
        }

        [DataMember]
        public decimal FactorDeAsignacion
        {
            get { return _factorDeAsignacion; }
            set { _factorDeAsignacion = value; }
        }

        [DataMember]
        public decimal Asignacion
        {
            get { return _asignacion; }
            set { _asignacion = value; }
        }

        [DataMember]
        public decimal Porcentaje
        {
            get { return _porcentaje; }
            set { _porcentaje = value; }
        }

        [DataMember]
        public decimal CalculoAsignacion
        {
            get { return _calculoAsignacion; }
            set { _calculoAsignacion = value; }
        }

        [DataMember]
        public decimal CampoT
        {
            get { return _campoT; }
            set { _campoT = value; }
        }

        [DataMember]
        public DateTime FechaModificacion
        {
            get { return _fechaModificacion; }
            set { _fechaModificacion = value; }
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }




        /// <summary>
        /// Leaves every field at its default.
        /// </summary>
        public AsignacionSurtidoCalculoProductosSucursal()
		{

		}

        /// <summary>
        /// Sets only the two identifiers and leaves everything else at its default. For example,
        /// new AsignacionSurtidoCalculoProductosSucursal(5, 12) gives Id 5, Clave 12, Existencia 0
        /// and Empresa null.
        /// </summary>
        public AsignacionSurtidoCalculoProductosSucursal(int id, int clave)
        {
            _id = id;
            _clave = clave;
        }
    }
}
