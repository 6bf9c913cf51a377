/*
 * Describes one ServicioVehiculo entry: Id, Clave and Nombre, its TipoServicioVehiculo, a
 * RepetirCada count with a PeriodoRepiteServicioVehiculo, the Odometro and Horometro readings as
 * ints, and an InformacionGenerica block. Each setter stores the value and calls
 * RaisePropertyChange with the property name. The constructor makes sure InformacionGenerica is
 * never null on a new instance.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ServicioVehiculo:PropertyChange
    {

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }


        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }


        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        private TipoServicioVehiculo _tipoServicioVehiculo;
        public TipoServicioVehiculo TipoServicioVehiculo
        {
            get { return _tipoServicioVehiculo; }
            set { _tipoServicioVehiculo = value; RaisePropertyChange("TipoServicioVehiculo"); }
        }

        /// <summary>
        /// RepetirCada is a plain int with no range check, so zero or negative values are stored as
        /// given. Its period is held separately in PeriodoRepiteServicioVehiculo.
        /// </summary>
        private int _repetirCada;
        public int RepetirCada
        {
            get { return _repetirCada; }
            set { _repetirCada = value; RaisePropertyChange("RepetirCada"); }
        }

        private PeriodoRepiteServicioVehiculo _PeriodoRepiteServicioVehiculo;
        public PeriodoRepiteServicioVehiculo PeriodoRepiteServicioVehiculo
        {
            get { return _PeriodoRepiteServicioVehiculo; }
            set { _PeriodoRepiteServicioVehiculo = value; RaisePropertyChange("PeriodoRepiteServicioVehiculo"); }
        }

        /// <summary>
        /// Odometro and Horometro are ints that start at 0 and are not validated or compared
        /// against each other here.
        /// </summary>
        private int _odometro;
        public int Odometro
        {
            get { return _odometro; }
            set { _odometro = value; RaisePropertyChange("Odometro"); }
        }

        private int _horometro;
        public int Horometro
        {
            get { return _horometro; }
            set { _horometro = value; RaisePropertyChange("Horometro"); }
        }

        private InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); }
        }
        /// <summary>
        /// The InformacionGenerica field has no initializer, so every new instance gets a fresh
        /// InformacionGenerica. The assignment goes through the setter, so RaisePropertyChange runs
        /// during construction.
        /// </summary>
        public ServicioVehiculo()
        {
            if (this.InformacionGenerica == null)
                this.InformacionGenerica = new InformacionGenerica();
        }
    }
}
