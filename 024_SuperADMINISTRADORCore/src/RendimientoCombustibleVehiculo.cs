/*
 * Holds one fuel yield row for a vehicle: previous and current odometer, distance and its running
 * total, quantity, yield, cost and its running total. It also keeps company, branch and vehicle
 * keys and names for display. Id through UnidadMedidaCombustible are DataMember and cross
 * DataContractSerializer. Vehiculo, Mes, Anio and the six company, branch and vehicle fields are
 * left out and return as null or 0. Every property simply stores its value.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// DataMember properties with no explicit Name serialize under their property name, so renaming
    /// one changes the contract both sides read.
    /// </summary>
    [DataContract]
    public class RendimientoCombustibleVehiculo
    {
        #region Campos

        private long _id;
        private DateTime _fecha;        
        /// <summary>
        /// OdometroAnterior, Odometro and DistanciaRecorrida are stored separately and nothing
        /// keeps them consistent. Setting Odometro to 12500 and OdometroAnterior to 12000 leaves
        /// DistanciaRecorrida at whatever was assigned, not 500.
        /// </summary>
        private long _odometroAnterior;
        private long _odometro;
        /// <summary>
        /// Odometer and distance values are long here, unlike the int fields in
        /// LogCombustibleVehiculoDetalle, so large readings fit without overflow.
        /// </summary>
        private long distanciaRecorrida;
        private long distanciaRecorridaAcum;
        private decimal _cantidad;
        /// <summary>
        /// Rendimiento is not derived from the distance and Cantidad; it holds exactly the value
        /// the caller supplies, zero included.
        /// </summary>
        private decimal _rendimiento;
        private decimal _costo;
        private decimal _costoAcum;
        private string _observaciones;
        private UnidadMedidaCombustible _unidadMedidaCombustible;
        private Vehiculo _vehiculo;
        private int _mes;
        private int anio;
        /// <summary>
        /// These are flat copies of company, branch and vehicle keys and names kept beside the
        /// Vehiculo reference. They are not serialized and can differ from that object.
        /// </summary>
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _vehiculoClave;
        private string _vehiculoNombre;

        #endregion

        #region Propiedades

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public long OdometroAnterior
        {
            get { return _odometroAnterior; }
            set { _odometroAnterior = value; }
        }

        [DataMember]
        public long Odometro
        {
            get { return _odometro; }
            set { _odometro = value; }
        }

        [DataMember]
        public long DistanciaRecorrida
        {
            get { return distanciaRecorrida; }
            set { distanciaRecorrida = value; }
        }

        [DataMember]
        public long DistanciaRecorridaAcum
        {
            get { return distanciaRecorridaAcum; }
            set { distanciaRecorridaAcum = value; }
        }

        [DataMember]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        [DataMember]
        public decimal Rendimiento
        {
            get { return _rendimiento; }
            set { _rendimiento = value; }
        }

        [DataMember]
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        [DataMember]
        public decimal CostoAcum
        {
            get { return _costoAcum; }
            set { _costoAcum = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember]
        public UnidadMedidaCombustible UnidadMedidaCombustible
        {
            get { return _unidadMedidaCombustible; }
            set { _unidadMedidaCombustible = value; }
        }

        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }

        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        public int Anio
        {
            get { return anio; }
            set { anio = value; }
        }

        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public int VehiculoClave
        {
            get { return _vehiculoClave; }
            set { _vehiculoClave = value; }
        }

        public string VehiculoNombre
        {
            get { return _vehiculoNombre; }
            set { _vehiculoNombre = value; }
        }

        #endregion
    }
}
