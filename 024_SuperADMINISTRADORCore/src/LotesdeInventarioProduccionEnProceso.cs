/*
 * Represents one inventory lot of in-process production as a data contract. It records where the
 * lot belongs (company, branch, inventory account, article), how it is identified (number and
 * identifier), its dates, the entry/exit concepts attached to it and to its last movement, its
 * quantities and its status. Every member is a plain get/set with no checks and no derived values,
 * so only the code that fills the object keeps the quantities and the status name consistent.
 * ListaLotesdeInventarioProduccionEnProceso wraps the type in an ObservableCollection that raises
 * change notifications.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    #region LotesdeInventarioProduccionEnProceso
    /// <summary>
    /// Every property except ProduccionPertenece carries DataMember and is serialized.
    /// </summary>
    [DataContract]
    public class LotesdeInventarioProduccionEnProceso
    {
        #region Atributos
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventarioDTO _cuentaInventario;
        private ArticuloDTO _articulo;
        private ProduccionUnitaria _produccionPertenece;
        private int _numero;
        private string _identificador;
        /// <summary>
        /// _fechaRegistro and _fechaUltimoMovimiento are non-nullable and hold DateTime.MinValue
        /// when never set. Only _fechaCaducidad can be null.
        /// </summary>
        private DateTime _fechaRegistro;
        private DateTime _fechaUltimoMovimiento;
        private Nullable<DateTime> _fechaCaducidad;
        private string _codigoCaducidad;
        /// <summary>
        /// Two independent concept references, one for the lot and one for its last movement.
        /// Setting either leaves the other unchanged.
        /// </summary>
        private ConceptoEntradaSalida _conceptoES;
        private ConceptoEntradaSalida _conceptoESUltimoMovimiento;
        /// <summary>
        /// The quantity fields are independent: nothing here derives _saldo from _cantidadOriginal,
        /// _cantidadEnEntradas or _cantidadEnSalidas. Setting CantidadEnSalidas to 30 leaves Saldo
        /// at whatever it held before, so code recording a movement must update each field itself.
        /// </summary>
        private decimal _cantidadOriginal;
        private decimal _cantidadEnSalidas;
        private decimal _cantidadEnEntradas;
        private decimal _saldo;
        private decimal _cantidadUltimoMovimiento;
        private string _descripcion;
        private string _descripcionAdicional;
        /// <summary>
        /// _estatus and _nombreEstatus are stored separately. Changing Estatus does not refresh
        /// NombreEstatus, so callers set both.
        /// </summary>
        private TiposdeEstatusdeLotes _estatus;
        private bool _esProduccionInterna;
        private string _nombreEstatus;
        #endregion
        #region Constructores

        /// <summary>
        /// Leaves references and strings null, numbers 0, the two required dates at
        /// DateTime.MinValue and FechaCaducidad null. DataContractSerializer does not run this
        /// constructor when it deserializes.
        /// </summary>
        public LotesdeInventarioProduccionEnProceso()
        {
        }
        #endregion
        #region Propiedades

        [DataMember()]
        public int Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        [DataMember()]
        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }

            set
            {
                _empresa = value;
            }
        }

        [DataMember()]
        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }

            set
            {
                _sucursal = value;
            }
        }

        [DataMember()]
        public CuentaInventarioDTO CuentaInventario
        {
            get
            {
                return _cuentaInventario;
            }

            set
            {
                _cuentaInventario = value;
            }
        }

        [DataMember()]
        public ArticuloDTO Articulo
        {
            get
            {
                return _articulo;
            }

            set
            {
                _articulo = value;
            }
        }

        /// <summary>
        /// Has no DataMember, so the producing unit is dropped during serialization and is null on
        /// any received instance.
        /// </summary>
        public ProduccionUnitaria ProduccionPertenece
        {
            get
            {
                return _produccionPertenece;
            }

            set
            {
                _produccionPertenece = value;
            }
        }

        [DataMember()]
        public int Numero
        {
            get
            {
                return _numero;
            }

            set
            {
                _numero = value;
            }
        }

        [DataMember()]
        public string Identificador
        {
            get
            {
                return _identificador;
            }

            set
            {
                _identificador = value;
            }
        }

        [DataMember()]
        public DateTime FechaRegistro
        {
            get
            {
                return _fechaRegistro;
            }

            set
            {
                _fechaRegistro = value;
            }
        }

        [DataMember()]
        public DateTime FechaUltimoMovimiento
        {
            get
            {
                return _fechaUltimoMovimiento;
            }

            set
            {
                _fechaUltimoMovimiento = value;
            }
        }

        /// <summary>
        /// Nullable, so a lot can be stored without an expiry date. CodigoCaducidad is a separate
        /// string and is not computed from this date.
        /// </summary>
        [DataMember()]
        public Nullable<DateTime> FechaCaducidad
        {
            get
            {
                return _fechaCaducidad;
            }

            set
            {
                _fechaCaducidad = value;
            }
        }

        [DataMember()]
        public string CodigoCaducidad
        {
            get
            {
                return _codigoCaducidad;
            }

            set
            {
                _codigoCaducidad = value;
            }
        }

        [DataMember()]
        public ConceptoEntradaSalida ConceptoES
        {
            get
            {
                return _conceptoES;
            }

            set
            {
                _conceptoES = value;
            }
        }

        [DataMember()]
        public ConceptoEntradaSalida ConceptoESUltimoMovimiento
        {
            get
            {
                return _conceptoESUltimoMovimiento;
            }

            set
            {
                _conceptoESUltimoMovimiento = value;
            }
        }

        [DataMember()]
        public decimal CantidadOriginal
        {
            get
            {
                return _cantidadOriginal;
            }

            set
            {
                _cantidadOriginal = value;
            }
        }

        [DataMember()]
        public decimal CantidadEnSalidas
        {
            get
            {
                return _cantidadEnSalidas;
            }

            set
            {
                _cantidadEnSalidas = value;
            }
        }

        [DataMember()]
        public decimal CantidadEnEntradas
        {
            get
            {
                return _cantidadEnEntradas;
            }

            set
            {
                _cantidadEnEntradas = value;
            }
        }

        /// <summary>
        /// Stored as set, not computed from the other quantities.
        /// </summary>
        [DataMember()]
        public decimal Saldo
        {
            get
            {
                return _saldo;
            }

            set
            {
                _saldo = value;
            }
        }

        /// <summary>
        /// Holds only the amount of the last movement. Setting it does not add anything to
        /// CantidadEnEntradas or CantidadEnSalidas.
        /// </summary>
        [DataMember()]
        public decimal CantidadUltimoMovimiento
        {
            get
            {
                return _cantidadUltimoMovimiento;
            }

            set
            {
                _cantidadUltimoMovimiento = value;
            }
        }

        [DataMember()]
        public string Descripcion
        {
            get
            {
                return _descripcion;
            }

            set
            {
                _descripcion = value;
            }
        }

        [DataMember()]
        public string DescripcionAdicional
        {
            get
            {
                return _descripcionAdicional;
            }

            set
            {
                _descripcionAdicional = value;
            }
        }

        [DataMember()]
        public TiposdeEstatusdeLotes Estatus
        {
            get
            {
                return _estatus;
            }

            set
            {
                _estatus = value;
            }
        }

        /// <summary>
        /// Defaults to false on a new instance.
        /// </summary>
        [DataMember()]
        public bool EsProduccionInterna
        {
            get
            {
                return _esProduccionInterna;
            }

            set
            {
                _esProduccionInterna = value;
            }
        }

        [DataMember()]
        public string NombreEstatus
        {
            get
            {
                return _nombreEstatus;
            }

            set
            {
                _nombreEstatus = value;
            }
        }

        #endregion
    }
    #endregion
    #region ListaLotesdeInventarioProduccionEnProceso
    /// <summary>
    /// Named ObservableCollection of lots that raises CollectionChanged on add, remove and replace.
    /// It adds no members.
    /// </summary>
    public class ListaLotesdeInventarioProduccionEnProceso : System.Collections.ObjectModel.ObservableCollection
    <LotesdeInventarioProduccionEnProceso>
    { }
    #endregion
}
