/*
 * Models a vehicle's return entry and its child rows, and computes totals from them each time they
 * are read. EntradaVehiculo holds the linked departure record, an odometer reading, two fuel
 * amounts and three child lists: detail rows, expenses and additional loads. The Render properties
 * and the fuel and yield properties recompute from those fields on every read and throw away any
 * value assigned to them. Each of the three child types points back to its parent through a
 * property with no DataMember, so a DataContract serializer writes the child without its parent.
 * The two Lista types are observable collections that raise change notifications when items are
 * added or removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class EntradaVehiculo
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private long _folio;
        private DateTime _fecha;
        private int _kilometraje;
        private SalidaVehiculoDTO _salidaVehiculo;
        private InformacionGenerica _informacionGenerica;
        private IList<DetalleEntradaVehiculo> _detalle;
        /// <summary>
        /// Nothing here creates the expense and load lists, so they stay null until assigned.
        /// GastosRender and CargasRender treat a null list as empty.
        /// </summary>
        private IList<EntradaVehiculoGasto> _gastos;
        private IList<EntradaVehiculoCargaAdicional> _cargas;
        /// <summary>
        /// The two fuel amounts are stored separately, and CombustibleUsuado adds them together.
        /// </summary>
        private decimal _combustibleRuta;
        private decimal _combustible;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public int Kilometraje
        {
            get { return _kilometraje; }
            set { _kilometraje = value; }
        }

        public SalidaVehiculoDTO SalidaVehiculo
        {
            get { return _salidaVehiculo; }
            set { _salidaVehiculo = value; }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        public IList<DetalleEntradaVehiculo> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        public IList<EntradaVehiculoGasto> Gastos
        {
            get { return _gastos; }
            set { _gastos = value; }
        }

        /// <summary>
        /// Sums Importe over every expense on each read. For example, expenses of 150.00 and 75.50
        /// give 225.50, and a null list gives 0. The empty setter discards any assigned value, so
        /// the total always matches the current list.
        /// </summary>
        public decimal GastosRender
        {
            get
            {
                decimal gastos = 0;
                if (Gastos != null)
                {
                    foreach (var item in Gastos)
                    {
                        gastos += item.Importe;
                    }
                }
                return gastos;
            }
            set { }
        }

        public IList<EntradaVehiculoCargaAdicional> Cargas
        {
            get { return _cargas; }
            set { _cargas = value; }
        }

        /// <summary>
        /// Counts the additional loads rather than summing an amount: three loads give 3 and a null
        /// list gives 0, returned as a decimal.
        /// </summary>
        public decimal CargasRender
        {
            get
            {
                decimal cargas = 0;
                if (Cargas != null)
                {
                    cargas = Cargas.Count;
                }
                return cargas;
            }
            set { }
        }

        /// <summary>
        /// Budget left after expenses, worked out as SalidaVehiculo.PresupuestoImporte minus
        /// GastosRender. For example, 1,000.00 - 225.50 = 774.50, and the result goes negative when
        /// expenses exceed the budget. SalidaVehiculo must be assigned before this is read, because
        /// it is used here without a null check.
        /// </summary>
        public decimal DiferenciaRender
        {
            get
            {
                return SalidaVehiculo.PresupuestoImporte - GastosRender;
            }
            set { }
        }

        public decimal CombustibleRuta
        {
            get { return _combustibleRuta; }
            set { _combustibleRuta = value; }
        }

        public decimal Combustible
        {
            get { return _combustible; }
            set { _combustible = value; }
        }

        /// <summary>
        /// Total fuel is route fuel plus the other fuel amount, for example 40 + 20 = 60.
        /// Rendimiento divides by this sum.
        /// </summary>
        public decimal CombustibleUsuado
        {
            get
            {
                return CombustibleRuta + Combustible;
            }
            set { }
        }

        /// <summary>
        /// Formats with thousands grouping and exactly two decimals, so 1234.5 becomes 1,234.50.
        /// The separators follow the current culture.
        /// </summary>
        public string CombustibleUsuadoRender
        {
            get
            {
                return CombustibleUsuado.ToString("#,##0.00");
            }
            set { }
        }

        /// <summary>
        /// Distance per unit of fuel: this entry's odometer minus the departure's odometer, divided
        /// by the fuel used. With readings of 12,500 and 12,200 and 60 units of fuel, the result is
        /// 300 / 60 = 5. It stays 0 when there is no departure or no positive fuel total, which
        /// also keeps the division from dividing by zero.
        /// </summary>
        public decimal Rendimiento
        {
            get
            {
                decimal rendimiento = 0;
                if (SalidaVehiculo != null && CombustibleUsuado > 0)
                {
                    // The odometer difference is cast to decimal, so the division by
                    // CombustibleUsuado keeps its fractional part.
                    rendimiento = (decimal)(Kilometraje - SalidaVehiculo.Kilometraje) / CombustibleUsuado;
                }
                return rendimiento;
            }
            set { }
        }

        /// <summary>
        /// Same two-decimal grouped format as CombustibleUsuadoRender, so a yield of 5 displays as
        /// 5.00.
        /// </summary>
        public string RendimientoRender
        {
            get
            {
                return Rendimiento.ToString("#,##0.00");
            }
            set { }
        }
    }

    /// <summary>
    /// Only members marked DataMember are serialized. The EntradaVehiculo back-reference has no
    /// DataMember, so a serialized detail row carries no parent.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class DetalleEntradaVehiculo
    {
        private long _id;
        private VentaBusqueda _ventaDetalle;
        private EstadoDetalleEntradaVehiculo _estado;
        private string _observaciones;
        private EntradaVehiculo _entradaVehiculo;

        [System.Runtime.Serialization.DataMemberAttribute]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public VentaBusqueda VentaDetalle
        {
            get { return _ventaDetalle; }
            set { _ventaDetalle = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public EstadoDetalleEntradaVehiculo Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        public EntradaVehiculo EntradaVehiculo
        {
            get { return _entradaVehiculo; }
            set { _entradaVehiculo = value; }
        }
    }

    public class EstadoDetalleEntradaVehiculo
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    /// <summary>
    /// These add no members and only supply ObservableCollection's CollectionChanged notifications
    /// on add, remove or replace.
    /// </summary>
    public class ListaEntradaVehiculo : ObservableCollection<EntradaVehiculo> { }

    public class ListaDetalleEntradaVehiculo : ObservableCollection<DetalleEntradaVehiculo> { }

    /// <summary>
    /// Expense line of an entry. IdEntradaVehiculo holds the parent object itself rather than a
    /// number, and it has no DataMember, so it is left out when serialized.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class EntradaVehiculoGasto
    {
        private long _id;
        private EntradaVehiculo _idEntradaVehiculo;
        private ConceptoGastoEntradaVehiculo _idConceptoGastoEntradaVehiculo;
        private decimal _importe;

        public EntradaVehiculoGasto()
        {
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public EntradaVehiculo IdEntradaVehiculo
        {
            get { return _idEntradaVehiculo; }
            set { _idEntradaVehiculo = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public ConceptoGastoEntradaVehiculo IdConceptoGastoEntradaVehiculo
        {
            get { return _idConceptoGastoEntradaVehiculo; }
            set { _idConceptoGastoEntradaVehiculo = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }

    /// <summary>
    /// An additional-load line carries no amount, and CargasRender counts these rows. As with the
    /// expense line, its parent reference has no DataMember and is not serialized.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class EntradaVehiculoCargaAdicional
    {
        private long _id;
        private EntradaVehiculo _idEntradaVehiculo;
        private ConceptoCargaAdicionalEntradaVehiculo _idConceptoCargaAdicionalEntradaVehiculo;

        public EntradaVehiculoCargaAdicional()
        {
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public EntradaVehiculo IdEntradaVehiculo
        {
            get { return _idEntradaVehiculo; }
            set { _idEntradaVehiculo = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute]
        public ConceptoCargaAdicionalEntradaVehiculo IdConceptoCargaAdicionalEntradaVehiculo
        {
            get { return _idConceptoCargaAdicionalEntradaVehiculo; }
            set { _idConceptoCargaAdicionalEntradaVehiculo = value; }
        }
    }
}
