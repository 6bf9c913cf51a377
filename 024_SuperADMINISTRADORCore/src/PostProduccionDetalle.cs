/*
 * Describes one line of a post-production record: date and time, shift, calificación list, article
 * or service, classified raw material, inventory account, entry/exit concept, inventory movement
 * and lot, and quantity and cost figures. The constructor gives the owning PostProduccion, the
 * article, the classified raw material, the inventory account, the concept and the calificación
 * list fresh empty instances, so code that builds a line directly can set their sub-members
 * without null checks. Turno, the inventory movement and the lot are left null. The parent link
 * and the Actualizado flag have no DataMember attribute and are left out of the serialized
 * contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class PostProduccionDetalle
    {
        /// <summary>
        /// Runs for code that creates a line with new. DataContractSerializer builds instances
        /// without calling constructors, so deserialized lines keep null for any of these members
        /// absent from the data, and PostProduccion is always null after deserialization because it
        /// is not a data member.
        /// </summary>
        public PostProduccionDetalle()
        {
            // There are no field initializers, so each of these checks finds null when the
            // constructor runs and every default is created.
            if (_postProduccion == null)
            {
                this.PostProduccion = new PostProduccion();
            }
            // Checks the property rather than the field; the getter returns the field directly, so
            // the result is the same.
            if (this.ArticuloServicio == null)
            {
                this.ArticuloServicio = new ArticuloDTO();
            }
            if (_materiaPrimaClasificada == null)
            {
                this.MateriaPrimaClasificada = new ProduccionMateriasPrimasClasificadas();
            }
            if (_cuentaInventario == null)
            {
                this.CuentaInventario = new CuentaInventario();
            }
            if (_conceptoEntradaSalida == null)
            {
                this.ConceptoEntradaSalida = new ConceptoEntradaSalida();
            }
            if (_calificacion == null)
            {
                // An empty list rather than null, so callers can add entries to a new line at
                // once.
                this.Calificacion = new List<CalificaPostProduccionDetalle>();
            }
        }

        private int _id;
        [DataMember]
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

        private int _folio;
        [DataMember]
        public int Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                _folio = value;
            }
        }

        /// <summary>
        /// Owning post-production record; it is settable and not serialized.
        /// </summary>
        private PostProduccion _postProduccion;
        public PostProduccion PostProduccion
        {
            get { return _postProduccion; }
            set { _postProduccion = value; }
        }

        private DateTime _fecha;
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        /// <summary>
        /// Stored separately from Fecha, each as a full DateTime; nothing here combines or syncs
        /// them.
        /// </summary>
        private DateTime _hora;
        [DataMember]
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }

        private string _trazabilidadDetalle;
        [DataMember]
        public string TrazabilidadDetalle
        {
            get
            {
                return _trazabilidadDetalle;
            }
            set
            {
                _trazabilidadDetalle = value;
            }
        }

        /// <summary>
        /// The constructor gives this no default, so Turno stays null until assigned.
        /// </summary>
        private ProduccionTurno _turno;
        [DataMember]
        public ProduccionTurno Turno
        {
            get { return _turno; }
            set { _turno = value; }
        }

        private IList<CalificaPostProduccionDetalle> _calificacion;
        [DataMember]
        public IList<CalificaPostProduccionDetalle> Calificacion
        {
            get { return _calificacion; }
            set { _calificacion = value; }
        }

        private ArticuloDTO _articuloServicio;
        [DataMember]
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }

        /// <summary>
        /// Plain text kept beside ArticuloServicio; setting one does not update the other.
        /// </summary>
        private string _nombreArticulo;
        [DataMember]
        public string NombreArticulo
        {
            get
            {
                return _nombreArticulo;
            }
            set
            {
                _nombreArticulo = value;
            }
        }

        private ProduccionMateriasPrimasClasificadas _materiaPrimaClasificada;
        [DataMember]
        public ProduccionMateriasPrimasClasificadas MateriaPrimaClasificada
        {
            get { return _materiaPrimaClasificada; }
            set { _materiaPrimaClasificada = value; }
        }

        /// <summary>
        /// Text form held beside the MateriaPrimaClasificada object; the two are not synchronized
        /// here.
        /// </summary>
        private string _materiaPrimaClasificadaCadena;
        [DataMember]
        public string MateriaPrimaClasificadaCadena
        {
            get
            {
                return _materiaPrimaClasificadaCadena;
            }
            set
            {
                _materiaPrimaClasificadaCadena = value;
            }
        }

        private CuentaInventario _cuentaInventario;
        [DataMember]
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        private ConceptoEntradaSalida _conceptoEntradaSalida;
        [DataMember]
        public ConceptoEntradaSalida ConceptoEntradaSalida
        {
            get { return _conceptoEntradaSalida; }
            set { _conceptoEntradaSalida = value; }
        }

        /// <summary>
        /// Like the lot below, this is not defaulted by the constructor and stays null until
        /// assigned.
        /// </summary>
        private MovimientoInventarioDetalle _movimientoInventarioDetalle;
        [DataMember]
        public MovimientoInventarioDetalle MovimientoInventarioDetalle
        {
            get { return _movimientoInventarioDetalle; }
            set { _movimientoInventarioDetalle = value; }
        }

        private LotesdeInventario _lotedeInventario;
        [DataMember]
        public LotesdeInventario LotedeInventario
        {
            get { return _lotedeInventario; }
            set { _lotedeInventario = value; }
        }

        private decimal _cantidad;
        [DataMember]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        private decimal _costoUnitario;
        [DataMember]
        public decimal CostoUnitario
        {
            get { return _costoUnitario; }
            set { _costoUnitario = value; }
        }

        /// <summary>
        /// Stored as set; nothing here recomputes it from Cantidad and CostoUnitario. For example,
        /// Cantidad 4 and CostoUnitario 2.5 leave ImporteCosto at whatever was assigned, not 10.
        /// </summary>
        private decimal _importeCosto;
        [DataMember]
        public decimal ImporteCosto
        {
            get { return _importeCosto; }
            set { _importeCosto = value; }
        }

        private int _orden;
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        private decimal _cantidadEquivalente;
        [DataMember]
        public decimal CantidadEquivalente
        {
            get
            {
                return _cantidadEquivalente;
            }

            set
            {
                _cantidadEquivalente = value;
            }
        }

        private string _observaciones;
        [DataMember]
        public string Observaciones
        {
            get
            {
                return _observaciones;
            }
            set
            {
                _observaciones = value;
            }
        }

        /// <summary>
        /// Null when no cancellation date has been set.
        /// </summary>
        private DateTime? _fechaCancelada;
        [DataMember]
        public DateTime? FechaCancelada
        {
            get { return _fechaCancelada; }
            set { _fechaCancelada = value; }
        }

        /// <summary>
        /// In-memory flag only; without DataMember it is not serialized and reads false after
        /// deserialization.
        /// </summary>
        private bool _actualizado;
        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }
        }
    }
}
