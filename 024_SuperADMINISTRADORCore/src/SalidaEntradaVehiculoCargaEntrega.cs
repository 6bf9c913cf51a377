/*
 * Describes one vehicle trip: the company, branch, vehicle and crew that went out, the odometer
 * readings and times on leaving and returning, an optional cancellation date, and a list of detail
 * lines. Every property passes straight through to a private field, so the object holds whatever
 * the caller sets and performs no computation or validation. Each tagged property is serialized
 * under its own name through the data-contract attributes.
 */
namespace SuperADMINISTRADOR.Core
{
    #region Using Directives

    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Collections.Generic;

    #endregion
    
    /// <summary>
    /// A new instance starts with zero odometers, zero capacity and load, null dates, null
    /// references and a null Detalle list, because the constructor initialises nothing.
    /// </summary>
    [DataContract()]
	public class SalidaEntradaVehiculoCargaEntrega
	{
        #region VARIABLES LOCALES

        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private long _folio;
        private long _idCargaVehiculo;
        private Vehiculo _vehiculo;
        /// <summary>
        /// Capacidad and CargaTotal are stored independently; nothing here compares them or keeps
        /// the load within capacity.
        /// </summary>
        private decimal _capacidad;
        private decimal _cargaTotal;
        /// <summary>
        /// The same Chofer type fills the driver slot and both helper slots, and any of them may
        /// stay null.
        /// </summary>
        private Chofer _chofer;
        private Chofer _ayudante;
        private Chofer _ayudante2;
        /// <summary>
        /// The exit and entry odometer readings are kept apart, so any distance must be derived by
        /// the caller: 12500 out and 12620 in gives 120. Nothing prevents the entry reading from
        /// being lower than the exit reading.
        /// </summary>
        private decimal _odometroSalida;
        /// <summary>
        /// Dates and times are nullable and kept in separate fields, so a missing value is null
        /// rather than DateTime.MinValue, and callers must combine FechaSalida with HoraSalida
        /// themselves.
        /// </summary>
        private DateTime? _fechaSalida;
        private DateTime? _fechaCancelacion;
        private DateTime? _horaSalida;
        private decimal _odometroEntrada;
        private DateTime? _fechaEntrada;
        private DateTime? _horaEntrada;
        private string _observaciones;
        /// <summary>
        /// Stays null until assigned, so code that enumerates Detalle on a fresh instance must
        /// check for null first.
        /// </summary>
        private IList<SalidaEntradaVehiculoCargaEntregaDetalle> _detalle;
        #endregion

        #region CONSTRUCTOR
        public SalidaEntradaVehiculoCargaEntrega() { 
        }
        #endregion
        
        #region MÉTODOS
        #endregion

        #region PROPIEDADES
        [DataMember()]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember()]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember()]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember()]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember()]
        public long IdCargaVehiculo
        {
            get { return _idCargaVehiculo; }
            set { _idCargaVehiculo = value; }
        }
        [DataMember()]
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }
        [DataMember()]
        public decimal Capacidad
        {
            get { return _capacidad; }
            set { _capacidad = value; }
        }
        [DataMember()]
        public decimal CargaTotal
        {
            get { return _cargaTotal; }
            set { _cargaTotal = value; }
        }
        [DataMember()]
        public Chofer Chofer
        {
            get { return _chofer; }
            set { _chofer = value; }
        }
        [DataMember()]
        public Chofer Ayudante
        {
            get { return _ayudante; }
            set { _ayudante = value; }
        }
        [DataMember()]
        public Chofer Ayudante2
        {
            get { return _ayudante2; }
            set { _ayudante2 = value; }
        }
        [DataMember()]
        public decimal OdometroSalida
        {
            get { return _odometroSalida; }
            set { _odometroSalida = value; }
        }
        [DataMember()]
        public DateTime? FechaSalida
        {
            get { return _fechaSalida; }
            set { _fechaSalida = value; }
        }
        [DataMember()]
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }
        [DataMember()]
        public DateTime? HoraSalida
        {
            get { return _horaSalida; }
            set { _horaSalida = value; }
        }
        [DataMember()]
        public decimal OdometroEntrada
        {
            get { return _odometroEntrada; }
            set { _odometroEntrada = value; }
        }
        [DataMember()]
        public DateTime? FechaEntrada
        {
            get { return _fechaEntrada; }
            set { _fechaEntrada = value; }
        }
        [DataMember()]
        public DateTime? HoraEntrada
        {
            get { return _horaEntrada; }
            set { _horaEntrada = value; }
        }
        [DataMember()]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        [DataMember()]
        public IList<SalidaEntradaVehiculoCargaEntregaDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        #endregion
	}
}
