/*
 * Holds one inventory lot as a serializable data object: where it lives (company, branch,
 * inventory account, article), when it was registered, last moved and when it expires, the concept
 * that created it and the concept of its latest movement, and its quantities and status. The class
 * only stores values. No property computes or checks Saldo against CantidadOriginal,
 * CantidadEnEntradas or CantidadEnSalidas, so code that loads or updates a lot must set them
 * consistently. ListaLotesdeInventario puts lots in an observable collection, so views bound to it
 * see lots being added or removed.
 */
using System;
using System.Collections.ObjectModel;
using VelleLio.Infraestructure;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Lote de Inventario que registra Entradas, Salidas de las mismas y SALDO 
    /// Tambien Contiene la Cantidad que tenia el movimiento Original.
    /// </summary>
    [DataContract]
    public class LotesdeInventario
    {
        #region Atributos
        /// <summary>
        /// A new instance holds 0 here until a caller or loader assigns a key.
        /// </summary>
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventarioDTO _cuentaInventario;
        private ArticuloDTO _articulo;
        private int _numero;
        private string _identificador;
        /// <summary>
        /// Non-nullable dates: a lot that is never filled in reports DateTime.MinValue for both
        /// rather than null.
        /// </summary>
        private DateTime _fechaRegistro;
        private DateTime _fechaUltimoMovimiento;
        /// <summary>
        /// Nullable, so a lot can have no expiry date at all; _codigoCaducidad is stored beside it
        /// and nothing keeps the two consistent.
        /// </summary>
        private DateTime? _fechaCaducidad;
        private string _codigoCaducidad;
        /// <summary>
        /// Two independent concept references: the one recorded when the lot was created and the
        /// one of its latest movement. Setting one never changes the other.
        /// </summary>
        private ConceptoEntradaSalida _conceptoES;
        private ConceptoEntradaSalida _conceptoESUltimoMovimiento;
        /// <summary>
        /// Each quantity is stored as given. Saldo is kept in its own field and is not derived from
        /// the original, entry or exit amounts anywhere in this class.
        /// </summary>
        private decimal _cantidadOriginal;
        private decimal _cantidadEnSalidas;
        private decimal _cantidadEnEntradas;
        private decimal _saldo;
        private decimal _cantidadUltimoMovimiento;
        private string _descripcion;
        private string _descripcionAdicional;
        private TiposdeEstatusdeLotes _estatus;
        private bool _esProduccionInterna;
        /// <summary>
        /// A text label kept apart from _estatus; assigning Estatus does not refresh it, so both
        /// must be set together.
        /// </summary>
        private string _nombreEstatus;
        private decimal _cantidadMovimientoActual;

        #endregion

        #region Constructores

        public LotesdeInventario() { }



        #endregion
        #region Propiedades  
        /// <summary>
        /// These three auto-properties have no field in the Atributos region, but each carries
        /// DataMember and so is serialized like the rest.
        /// </summary>
        [DataMember]
        public string DescripcionAjuste
        {
            get;
            set;
        }
        [DataMember]
        public decimal SaldoOriginal
        {
            get;
            set;
        }
        /// <summary>
        /// Plain flag carried with the lot; nothing in this class reads it.
        /// </summary>
        [DataMember]
        public bool SoloConSaldo
        {
            get;
            set;
        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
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

        [DataMember]
        public decimal CantidadMovimientoActual
        {
            get { return _cantidadMovimientoActual; }
            set { _cantidadMovimientoActual = value; }
        }

        #endregion
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged when lots are added, removed or replaced.
    /// Editing a lot's properties raises nothing, because LotesdeInventario declares no change
    /// notification.
    /// </summary>
    public class ListaLotesdeInventario : ObservableCollection<LotesdeInventario>
    {
        #region Constructores
        public ListaLotesdeInventario()
        {
        }
        #endregion
    }
}
