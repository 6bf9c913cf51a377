/*
 * Records one fuel log entry for a vehicle: date, odometer reading, distance run and its running
 * total, quantity, yield, cost and its running total, notes and fuel unit. Only members marked
 * DataMember pass through DataContractSerializer. Vehiculo, Mes and Anio stay local and come back
 * as null and 0 after a round trip. No value is computed here, so every figure, the accumulated
 * ones included, is whatever the caller assigned.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Vehiculo lists these entries in its LogCombustible member, but the Vehiculo back-reference
    /// here is not serialized. Serializing a vehicle therefore writes its entries without looping
    /// back to it.
    /// </summary>
    [DataContract]
    public class LogCombustibleVehiculoDetalle
    {
        #region Campos

        private long _id;
        private DateTime _fecha;
        /// <summary>
        /// Odometer and distances are int here, while RendimientoCombustibleVehiculo uses long, so
        /// copying values from there needs an explicit cast.
        /// </summary>
        private int _odometro;
        private int distanciaRecorrida;
        private int distanciaRecorridaAcum;
        private decimal _cantidad;
        private decimal _rendimiento;
        private decimal _costo;
        private decimal _costoAcum;
        private string _observaciones;
        private UnidadMedidaCombustible _unidadMedidaCombustible;
        private Vehiculo _vehiculo;
        /// <summary>
        /// Mes and Anio are plain ints with no range check and are not derived from Fecha, so they
        /// can disagree with it.
        /// </summary>
        private int _mes;
        private int anio;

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
        public int Odometro
        {
            get { return _odometro; }
            set { _odometro = value; }
        }

        [DataMember]
        public int DistanciaRecorrida
        {
            get { return distanciaRecorrida; }
            set { distanciaRecorrida = value; }
        }

        [DataMember]        
        public int DistanciaRecorridaAcum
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
        
        #endregion
    }
}
