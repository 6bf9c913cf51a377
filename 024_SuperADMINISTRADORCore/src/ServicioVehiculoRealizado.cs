/*
 * Records one service done on a vehicle: the date, the ServicioVehiculo type, odometer and
 * hour-meter readings, cost and notes. Under the DataContract, TipoServicioVehiculo is serialized
 * as a nested object. Vehiculo has no DataMember, so a deserialized instance has Vehiculo null and
 * the caller must restore the link to the vehicle.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Runtime.Serialization;
    using System.Linq.Expressions;
    using VelleLio.Infraestructure;

    [DataContractAttribute]
    public class ServicioVehiculoRealizado
    {
        #region Attributes

        private long _id;
        /// <summary>
        /// Non-nullable, so an unset Fecha reads as DateTime.MinValue.
        /// </summary>
        private DateTime _fecha;
        private ServicioVehiculo _tipoServicioVehiculo;
        /// <summary>
        /// Odometro and Horometro are plain ints, with no check against earlier readings or against
        /// negative values.
        /// </summary>
        private int _odometro;
        private int _horometro;
        private decimal _costo;
        private string _observaciones;
        private Vehiculo _vehiculo;

        #endregion

        #region Constructor

        public ServicioVehiculoRealizado() { }

        #endregion

        #region Properties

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
        public ServicioVehiculo TipoServicioVehiculo
        {
            get { return _tipoServicioVehiculo; }
            set { _tipoServicioVehiculo = value; }
        }

        [DataMember]
        public int Odometro
        {
            get { return _odometro; }
            set { _odometro = value; }
        }

        [DataMember]
        public int Horometro
        {
            get { return _horometro; }
            set { _horometro = value; }
        }

        [DataMember]
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }

        #endregion

    }
}
