/*
 * Holds a shipping configuration as a bindable object: an id, nine integer day counts, ten
 * free-text slots and nine user slots. Every setter in the class writes its backing field and then
 * calls the inherited RaisePropertyChange with the property's name. No property reads or changes
 * another, so values can be set in any order and there is no combined total or validation step.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionEnvioPlataforma : PropertyChange
    {
        /// <summary>
        /// Zero until assigned, as with every int field here, so a fresh instance cannot be told
        /// apart from one whose id really is zero.
        /// </summary>
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                // The notice goes out on every assignment, even when the new value equals the old
                // one, because no comparison is made first; this holds for all setters in the
                // class.
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        /// <summary>
        /// Day counts accept any int, negatives included; no setter clamps or checks them, so range
        /// rules must be applied by whoever fills the object.
        /// </summary>
        private int _nDiasPuertoDestino;
        public int NDiasPuertoDestino
        {
            get { return _nDiasPuertoDestino; }
            set
            {
                _nDiasPuertoDestino = value;
                RaisePropertyChange("NDiasPuertoDestino");
            }
        }
        private int _nDiasSucursalVaAlPuerto;
        public int NDiasSucursalVaAlPuerto
        {
            get { return _nDiasSucursalVaAlPuerto; }
            set
            {
                _nDiasSucursalVaAlPuerto = value;
                RaisePropertyChange("NDiasSucursalVaAlPuerto");
            }
        }
        private int _nDiasSucursalEnviaASucursales;
        public int NDiasSucursalEnviaASucursales
        {
            get { return _nDiasSucursalEnviaASucursales; }
            set
            {
                _nDiasSucursalEnviaASucursales = value;
                RaisePropertyChange("NDiasSucursalEnviaASucursales");
            }
        }
        private int _nDiasSucursalDestinoRecibeMercancia;
        public int NDiasSucursalDestinoRecibeMercancia
        {
            get { return _nDiasSucursalDestinoRecibeMercancia; }
            set
            {
                _nDiasSucursalDestinoRecibeMercancia = value;
                RaisePropertyChange("NDiasSucursalDestinoRecibeMercancia");
            }
        }
        /// <summary>
        /// A freshly constructed instance reports 0 for each day count, because there is no default
        /// other than the language default for int.
        /// </summary>
        private int _nDiasDevolverPlataforma;
        public int NDiasDevolverPlataforma
        {
            get { return _nDiasDevolverPlataforma; }
            set
            {
                _nDiasDevolverPlataforma = value;
                RaisePropertyChange("NDiasDevolverPlataforma");
            }
        }
        private int _nDiasPlataformaLlegaCiudadDelPuerto;
        public int NDiasPlataformaLlegaCiudadDelPuerto
        {
            get { return _nDiasPlataformaLlegaCiudadDelPuerto; }
            set
            {
                _nDiasPlataformaLlegaCiudadDelPuerto = value;
                RaisePropertyChange("NDiasPlataformaLlegaCiudadDelPuerto");
            }
        }
        private int _nDiasPlataformaLLegaAlPuertoParaRegresar;
        public int NDiasPlataformaLLegaAlPuertoParaRegresar
        {
            get { return _nDiasPlataformaLLegaAlPuertoParaRegresar; }
            set
            {
                _nDiasPlataformaLLegaAlPuertoParaRegresar = value;
                // The property name has a doubled capital L, and this string repeats it exactly;
                // both must change together or the name sent with the notice will no longer match
                // the property.
                RaisePropertyChange("NDiasPlataformaLLegaAlPuertoParaRegresar");
            }
        }
        private int _nDiasPuertoRegresaPlataformaAlOrigen;
        public int NDiasPuertoRegresaPlataformaAlOrigen
        {
            get { return _nDiasPuertoRegresaPlataformaAlOrigen; }
            set
            {
                _nDiasPuertoRegresaPlataformaAlOrigen = value;
                RaisePropertyChange("NDiasPuertoRegresaPlataformaAlOrigen");
            }
        }
        /// <summary>
        /// Last of the nine day counts; the class keeps no sum of them, so any total trip length
        /// has to be computed by callers.
        /// </summary>
        private int _nDiasPlataformaLlegaAlOrigen;
        public int NDiasPlataformaLlegaAlOrigen
        {
            get { return _nDiasPlataformaLlegaAlOrigen; }
            set
            {
                _nDiasPlataformaLlegaAlOrigen = value;
                RaisePropertyChange("NDiasPlataformaLlegaAlOrigen");
            }
        }
        /// <summary>
        /// Texto1 to Texto10 are independent string slots that start as null, not empty, so code
        /// that calls string methods on them must check for null first.
        /// </summary>
        private string _texto1;
        public string Texto1
        {
            get { return _texto1; }
            set
            {
                _texto1 = value;
                RaisePropertyChange("Texto1");
            }
        }

        private string _texto2;
        public string Texto2
        {
            get { return _texto2; }
            set
            {
                _texto2 = value;
                RaisePropertyChange("Texto2");
            }
        }

        private string _texto3;
        public string Texto3
        {
            get { return _texto3; }
            set
            {
                _texto3 = value;
                RaisePropertyChange("Texto3");
            }
        }

        private string _texto4;
        public string Texto4
        {
            get { return _texto4; }
            set
            {
                _texto4 = value;
                RaisePropertyChange("Texto4");
            }
        }

        private string _texto5;
        public string Texto5
        {
            get { return _texto5; }
            set
            {
                _texto5 = value;
                RaisePropertyChange("Texto5");
            }
        }

        private string _texto6;
        public string Texto6
        {
            get { return _texto6; }
            set
            {
                _texto6 = value;
                RaisePropertyChange("Texto6");
            }
        }

        private string _texto7;
        public string Texto7
        {
            get { return _texto7; }
            set
            {
                _texto7 = value;
                RaisePropertyChange("Texto7");
            }
        }

        private string _texto8;
        public string Texto8
        {
            get { return _texto8; }
            set
            {
                _texto8 = value;
                RaisePropertyChange("Texto8");
            }
        }

        private string _texto9;
        public string Texto9
        {
            get { return _texto9; }
            set
            {
                _texto9 = value;
                RaisePropertyChange("Texto9");
            }
        }

        private string _texto10;
        public string Texto10
        {
            get { return _texto10; }
            set
            {
                _texto10 = value;
                // Adding another text slot needs a new field, a new property and a matching name
                // string in RaisePropertyChange, following the same pattern.
                RaisePropertyChange("Texto10");
            }
        }

        /// <summary>
        /// Usuario1 to Usuario9 follow the same pattern as the text slots and also start as null;
        /// there are nine of them against ten Texto slots, so Texto10 has no matching Usuario
        /// property.
        /// </summary>
        private string _usuario1;
        public string Usuario1
        {
            get { return _usuario1; }
            set
            {
                _usuario1 = value;
                RaisePropertyChange("Usuario1");
            }
        }

        private string _usuario2;
        public string Usuario2
        {
            get { return _usuario2; }
            set
            {
                _usuario2 = value;
                RaisePropertyChange("Usuario2");
            }
        }

        private string _usuario3;
        public string Usuario3
        {
            get { return _usuario3; }
            set
            {
                _usuario3 = value;
                RaisePropertyChange("Usuario3");
            }
        }

        private string _usuario4;
        public string Usuario4
        {
            get { return _usuario4; }
            set
            {
                _usuario4 = value;
                RaisePropertyChange("Usuario4");
            }
        }

        private string _usuario5;
        public string Usuario5
        {
            get { return _usuario5; }
            set
            {
                _usuario5 = value;
                RaisePropertyChange("Usuario5");
            }
        }

        private string _usuario6;
        public string Usuario6
        {
            get { return _usuario6; }
            set
            {
                _usuario6 = value;
                RaisePropertyChange("Usuario6");
            }
        }

        private string _usuario7;
        public string Usuario7
        {
            get { return _usuario7; }
            set
            {
                _usuario7 = value;
                RaisePropertyChange("Usuario7");
            }
        }

        private string _usuario8;
        public string Usuario8
        {
            get { return _usuario8; }
            set
            {
                _usuario8 = value;
                RaisePropertyChange("Usuario8");
            }
        }

        private string _usuario9;
        public string Usuario9
        {
            get { return _usuario9; }
            set
            {
                _usuario9 = value;
                RaisePropertyChange("Usuario9");
            }
        }
    }
}
