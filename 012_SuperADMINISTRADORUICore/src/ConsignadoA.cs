/*
 * Models a ConsignadoA record. It holds a key, Nombre and NombreCorto, a Direccion, RFC and CURP,
 * the Tipo, TipoSAT and Persona values, a zone, a region, contacts, an accounting code, a cost
 * centre and a residence-country fiscal registration. Each setter stores its value and then calls
 * RaisePropertyChange with the property name. NombreRender builds display text from Nombre and the
 * zone name. ConsignadoDTO is a reduced Id/Clave/Nombre form without notifications, and the two
 * Lista classes wrap each type in an ObservableCollection.
 */
using System.ServiceModel;
using System.Collections.ObjectModel;
using VelleLio.ComponentModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConsignadoA : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private Direccion _direccion;
        private string _rfc;
        private string _curp;
        private int _tipo;
        private TipoPersonaSAT _tipoSAT;
        private int? _persona;
        private string _nombreCorto;
        /// <summary>
        /// RfcValido is a stored flag. The RFC setter does not update it, so the two can disagree
        /// until RfcValido is set explicitly.
        /// </summary>
        private bool _rfcValido;
        private ListaContacto _contactos;
        private int _totalRegistros;
        private string _registroFiscalPaisResidencia;

        private ClienteZona _zona;
        public ClienteZona Zona
        {
            get { return _zona; }
            set
            {
                _zona = value;
                RaisePropertyChange("Zona");
        }
        }

        private string _codigoContable;
        public string CodigoContable
        {
            get { return _codigoContable; }
            set
            {
                _codigoContable = value;
                RaisePropertyChange("CodigoContable");
            }
        }

        private string _centroCosto;

        public string CentroCosto
        {
            get { return _centroCosto; }
            set
            {
                _centroCosto = value;
                RaisePropertyChange("CentroCosto");
            }
        }
        
        
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        public string NombreRender
        {
            // The format "{0} {1}" always inserts a space. Nombre "Norte" with Zona.Nombre
            // "Centro" gives "Norte (Centro)", while a null Zona gives "Norte " with a trailing
            // space. Changing Nombre or Zona raises no "NombreRender" notification.
            get { return string.Format("{0} {1}", Nombre, Zona != null ? string.Format("({0})", Zona.Nombre) : ""); }
            // The empty setter accepts and discards any assignment, so writing NombreRender has no
            // effect.
            set { }
        }
        
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                _direccion = value;
                RaisePropertyChange("Direccion");
            }
        }
        public string CURP
        {
            get { return _curp; }
            set
            {
                _curp = value;
                RaisePropertyChange("CURP");
            }
        }

        public string RFC
        {
            get { return _rfc; }
            set
            {
                _rfc = value;
                RaisePropertyChange("RFC");
            }
        }

        public int Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }
        
        /// <summary>
        /// Nullable, so null is a state distinct from 0.
        /// </summary>
        public int? Persona
        {
            get { return _persona; }
            set
            {
                _persona = value;
                RaisePropertyChange("Persona");
            }
        }

        public TipoPersonaSAT TipoSAT
        {
            get { return _tipoSAT; }
            set
            {
                _tipoSAT = value;
                RaisePropertyChange("TipoSAT");
            }
        }

        public string NombreCorto
        {
            get { return _nombreCorto; }
            set
            {
                _nombreCorto = value;
                RaisePropertyChange("NombreCorto");
            }
        }

        public bool RfcValido
        {
            get { return _rfcValido; }
            set
            {
                _rfcValido = value;
                RaisePropertyChange("RfcValido");
            }
        }
        
        /// <summary>
        /// Contactos stays null until assigned, because the constructor never creates a
        /// ListaContacto.
        /// </summary>
        public ListaContacto Contactos
        {
            get { return _contactos; }
            set
            {
                _contactos = value;
                RaisePropertyChange("Contactos");
            }
        }

        /// <summary>
        /// A count stored per instance. It is not computed from Contactos or any other collection
        /// here.
        /// </summary>
        public int TotalRegistros
        {
            get { return _totalRegistros; }
            set
            {
                _totalRegistros = value;
                RaisePropertyChange("TotalRegistros");
            }
        }
        
        private Region _region;

        public Region Region
        {
            get { return _region; }
            set
            {
                _region = value;
                RaisePropertyChange("Region");
            }
        }

        public string RegistroFiscalPaisResidencia
        {
            get { return _registroFiscalPaisResidencia; }
            set
            {
                _registroFiscalPaisResidencia = value;
                RaisePropertyChange("RegistroFiscalPaisResidencia");
            }
        }

        /// <summary>
        /// Leaves every field at its default: ints 0, RfcValido false, and Persona and the string
        /// fields null.
        /// </summary>
        public ConsignadoA()
        {
        }
    }

    /// <summary>
    /// Carries only Id, Clave and Nombre and does not derive from PropertyChange, so its setters
    /// announce nothing.
    /// </summary>
    public class ConsignadoDTO
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
            }
        }
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
            }
        }
    }

    /// <summary>
    /// Both collections notify on add and remove. Only ConsignadoA items also report their own
    /// property changes.
    /// </summary>
    public class ListaConsignadoA : ObservableCollection<ConsignadoA> { }
    public class ListaConsignadoDTO : ObservableCollection<ConsignadoDTO> { }
}
