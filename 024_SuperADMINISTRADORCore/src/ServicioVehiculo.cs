/*
 * Describes one vehicle service: its id, key and name, a service type, how often it repeats as a
 * count plus a period object, Odometro and Horometro readings, and shared general information.
 * ListaServicioVehiculo collects services in an ObservableCollection, so bound views receive add
 * and remove notifications. Each property is a [DataMember] and stores its value without checks.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public  class ServicioVehiculo
    {
        #region Declaracion de variables

        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;
        [DataMember] 
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        private TipoServicioVehiculo _tipoServicioVehiculo;
        [DataMember]
        public TipoServicioVehiculo TipoServicioVehiculo
        {
            get { return _tipoServicioVehiculo; }
            set { _tipoServicioVehiculo = value; }
        }

        /// <summary>
        /// RepetirCada is an int read together with PeriodoRepiteServicioVehiculo, and nothing here
        /// rejects 0 or a negative count.
        /// </summary>
        private int _repetirCada;
        [DataMember]
        public int RepetirCada
        {
            get { return _repetirCada; }
            set { _repetirCada = value; }
        }

        private PeriodoRepiteServicioVehiculo _PeriodoRepiteServicioVehiculo;
        [DataMember]
        public PeriodoRepiteServicioVehiculo PeriodoRepiteServicioVehiculo
        {
            get { return _PeriodoRepiteServicioVehiculo; }
            set { _PeriodoRepiteServicioVehiculo = value; }
        }

        /// <summary>
        /// Odometro and Horometro are ints, so they hold whole units only, and both read 0 when
        /// unset.
        /// </summary>
        private int _odometro;
        [DataMember]
        public int Odometro
        {
            get { return _odometro; }
            set { _odometro = value; }
        }

        private int _horometro;
        [DataMember]
        public int Horometro
        {
            get { return _horometro; }
            set { _horometro = value; }
        }

        /// <summary>
        /// The reference starts null and is not created here.
        /// </summary>
        private InformacionGenerica _informacionGenerica;
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        

        #endregion
    }

    public class ListaServicioVehiculo : ObservableCollection<ServicioVehiculo>
    { 
    }
}
