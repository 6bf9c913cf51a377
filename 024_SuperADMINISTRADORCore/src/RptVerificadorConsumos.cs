/*
 * Holds one row of a consumption verification report that covers tank loads and vehicle use:
 * company, branch and department, tank and load type, voucher series and folio, meter readings and
 * stock figures, vehicle odometer and hour readings with their yields, and a price per liter.
 * Apart from ImportePrecioPorLitro, every property only stores what a caller sets. Distances,
 * hours, yields and balances are not derived from one another here, so whoever fills the row must
 * supply them consistently. Quantities use decimal, so base-ten amounts such as 0.1 are held
 * exactly.
 */
using System;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    public class RptVerificadorConsumos
    {
        /// <summary>
        /// IdDetalle is a long, while the other identifiers (IdCompra, IdCargas and VehiculoId) are
        /// int.
        /// </summary>
        private long _idDetalle;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private string _sucursalNombreEquipo;
        /// <summary>
        /// QuienRecibe and SucursalNombreEquipo are plain text with no length or null checks.
        /// </summary>
        private string _quienRecibe;
        private int _tipoCargaClave;
        private string _tipoCargaNombre;

        private int _tanqueClave;
        private string _tanqueNombre;
        private string _serie;
        /// <summary>
        /// Folio is a string here. SerieFolio is stored separately and nothing builds it from Serie
        /// and Folio, so the three values can disagree.
        /// </summary>
        private string _folio;
        private decimal _cantidadCarga;
        /// <summary>
        /// SaldoAnterior, Suministrado, Acumulado and Existencia are independent stored values, and
        /// no property computes one from the others.
        /// </summary>
        private decimal _saldoAnterior;
        private decimal _suministrado;
        private decimal _acumulado;
        private decimal _existencia;
        private decimal _marcadorInicial;
        private decimal _marcadorFinal;
        /// <summary>
        /// Fecha is a non-nullable DateTime, so an unset row reports DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _fecha;

        private int _vehiculoClave;
        private string _vehiculoNombre;
        /// <summary>
        /// This field is spelled differently from its property, KilometrajeInicial. The serialized
        /// and bound name follows the property.
        /// </summary>
        private decimal _kilometrajeInical;
        private decimal _kilometrajeFinal;
        /// <summary>
        /// KilometrajeRecorrido is stored, not computed as KilometrajeFinal minus
        /// KilometrajeInicial. For readings of 1200 and 1350, a caller must set 150 itself.
        /// </summary>
        private decimal _kilometrajeRecorrido;
        private decimal _rendimientoKilometraje;
        /// <summary>
        /// The hour readings are decimal rather than TimeSpan, so a fractional value such as 7.5 is
        /// stored as a plain number.
        /// </summary>
        private decimal _horaInicial;
        private decimal _horaFinal;
        private decimal _horaRecorrido;
        private decimal _rendimientoHora;
        /// <summary>
        /// ImportePrecioPorLitro uses _CargaVehiculo, not _cantidadCarga, as its quantity.
        /// </summary>
        private decimal _CargaVehiculo;
        private string _serieFolio;
        private int _idCompra;
        private int _idCargas;
        private decimal _existenciaTanque;
        private int _vehiculoId;
        private decimal _precioPorLitro;
        private int _departamentoClave;
        private string _departamentoNombre;

        /// <summary>
        /// The vehicle's branch fields are separate from SucursalClave and SucursalNombre, so a row
        /// can hold a vehicle branch that differs from its own branch.
        /// </summary>
        private int _sucursalVehiculoClave;
        private string _sucursalVehiculoNombre;

        [DataMember]
        public long IdDetalle
        {
            get { return _idDetalle; }
            set { _idDetalle = value; }
        }
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        [DataMember]
        public int TipoCargaClave
        {
            get { return _tipoCargaClave; }
            set { _tipoCargaClave = value; }
        }
        [DataMember]
        public string TipoCargaNombre
        {
            get { return _tipoCargaNombre; }
            set { _tipoCargaNombre = value; }
        }
        [DataMember]
        public int TanqueClave
        {
            get { return _tanqueClave; }
            set { _tanqueClave = value; }
        }
        [DataMember]
        public string TanqueNombre
        {
            get { return _tanqueNombre; }
            set { _tanqueNombre = value; }
        }
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public decimal CantidadCarga
        {
            get { return _cantidadCarga; }
            set { _cantidadCarga = value; }
        }
        [DataMember]
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }
        [DataMember]
        public decimal Suministrado
        {
            get { return _suministrado; }
            set { _suministrado = value; }
        }
        [DataMember]
        public decimal Acumulado
        {
            get { return _acumulado; }
            set { _acumulado = value; }
        }
        [DataMember]
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }
        [DataMember]
        public decimal MarcadorInicial
        {
            get { return _marcadorInicial; }
            set { _marcadorInicial = value; }
        }
        [DataMember]
        public decimal MarcadorFinal
        {
            get { return _marcadorFinal; }
            set { _marcadorFinal = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        /// <summary>
        /// VehiculoId and VehiculoClave are separate ints, and this class does not map one to the
        /// other.
        /// </summary>
        [DataMember]
        public int VehiculoId
        {
            get { return _vehiculoId; }
            set { _vehiculoId = value; }
        }
        [DataMember]
        public int VehiculoClave
        {
            get { return _vehiculoClave; }
            set { _vehiculoClave = value; }
        }
        [DataMember]
        public string VehiculoNombre
        {
            get { return _vehiculoNombre; }
            set { _vehiculoNombre = value; }
        }
        [DataMember]
        public decimal KilometrajeInicial
        {
            get { return _kilometrajeInical; }
            set { _kilometrajeInical = value; }
        }
        [DataMember]
        public decimal KilometrajeFinal
        {
            get { return _kilometrajeFinal; }
            set { _kilometrajeFinal = value; }
        }
        [DataMember]
        public decimal KilometrajeRecorrido
        {
            get { return _kilometrajeRecorrido; }
            set { _kilometrajeRecorrido = value; }
        }
        [DataMember]
        public decimal RendimientoKilometraje
        {
            get { return _rendimientoKilometraje; }
            set { _rendimientoKilometraje = value; }
        }
        /// <summary>
        /// This property is exposed as HoraeInicial and backed by _horaInicial. Callers and any
        /// serialized form use the property name exactly as written.
        /// </summary>
        [DataMember]
        public decimal HoraeInicial
        {
            get { return _horaInicial; }
            set { _horaInicial = value; }
        }
        [DataMember]
        public decimal HoraFinal
        {
            get { return _horaFinal; }
            set { _horaFinal = value; }
        }
        /// <summary>
        /// HorasRecorrido reads _horaRecorrido. Like the distance, it is stored rather than derived
        /// from HoraFinal minus HoraeInicial.
        /// </summary>
        [DataMember]
        public decimal HorasRecorrido
        {
            get { return _horaRecorrido; }
            set { _horaRecorrido = value; }
        }
        [DataMember]
        public decimal RendimientoHora
        {
            get { return _rendimientoHora; }
            set { _rendimientoHora = value; }
        }
        [DataMember]
        public decimal CargaVehiculo
        {
            get { return _CargaVehiculo; }
            set { _CargaVehiculo = value; }
        }

        [DataMember]
        public decimal PrecioPorLitro
        {
            get { return _precioPorLitro; }
            set { _precioPorLitro = value; }
        }
        /// <summary>
        /// The value is computed on every read as PrecioPorLitro times CargaVehiculo, with no
        /// setter and no rounding. For example, 21.50 per liter times 40 gives 860.00.
        /// CantidadCarga plays no part, and a product beyond the decimal range throws
        /// OverflowException.
        /// </summary>
        [DataMember]
        public decimal ImportePrecioPorLitro
        {
            get { return _precioPorLitro * _CargaVehiculo; }
        }

        [DataMember]
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        /// <summary>
        /// IdCargas and IdCompra are both int identifiers and read 0 until a caller sets them.
        /// </summary>
        [DataMember]
        public int IdCargas
        {
            get { return _idCargas; }
            set { _idCargas= value; }
        }
        [DataMember]
        public int IdCompra
        {
            get { return _idCompra; }
            set { _idCompra = value; }
        }
        /// <summary>
        /// ExistenciaTanque is stored separately from Existencia, and nothing here ties the two
        /// together.
        /// </summary>
        [DataMember]
        public decimal ExistenciaTanque
        {
            get { return _existenciaTanque; }
            set { _existenciaTanque = value; }
        }
        /// <summary>
        /// The department key and name are set independently, so a key paired with a mismatched or
        /// null name is kept as given.
        /// </summary>
        [DataMember]
        public int DepartamentoClave
        {
            get { return _departamentoClave; }
            set { _departamentoClave = value; }
        }
        [DataMember]
        public string DepartamentoNombre
        {
            get { return _departamentoNombre; }
            set { _departamentoNombre = value; }
        }

        [DataMember]
        public string SucursalNombreEquipo
        {
            get { return _sucursalNombreEquipo; }
            set { _sucursalNombreEquipo = value; }
        }
        [DataMember]
        public string QuienRecibe
        {
            get { return _quienRecibe; }
            set { _quienRecibe = value; }
        }

        [DataMember]
        public int SucursalVehiculoClave
        {
            get { return _sucursalVehiculoClave; }
            set { _sucursalVehiculoClave = value; }
        }
        [DataMember]
        public string SucursalVehiculoNombre
        {
            get { return _sucursalVehiculoNombre; }
            set { _sucursalVehiculoNombre = value; }
        }
    }
}
