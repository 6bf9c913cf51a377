/*
 * Carries the option set for the rptCedulaDepreciacionUI report as bindable fields. Each setter
 * stores its value and then calls the inherited RaisePropertyChange with the property's name, and
 * the constructor makes sure StrWhere starts as a non-null string. Contenido, Orden,
 * TipoMovimiento and Estado are bare integers; their meaning is set by the code that reads them,
 * not here. The list class keeps option sets in an ObservableCollection.
 */
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptCedulaDepreciacionUI : PropertyChange
    {
        #region [Propiedades]
        
        /// <summary>
        /// Booleans start false, integers start at zero and strings start null; the constructor
        /// gives a value only to _strWhere.
        /// </summary>
        private bool _actualizarINPC;
        private bool _sinActivos;
        private int _idEmpresa;
        private int _idSucursal;
        private string _nombreReporte;
        /// <summary>
        /// _fechaInicio is an int, not a DateTime, so FechaInicio holds a plain number and no date
        /// conversion or validation happens in this class.
        /// </summary>
        private int _fechaInicio;
        /// <summary>
        /// _anio is also a bare int with no range check, so zero or negative values are stored as
        /// given.
        /// </summary>
        private int _anio;
        private int _contenido;
        private bool _saltoCuentaMayor;
        private int _orden;
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        /// <summary>
        /// _empresa and _sucursal are text, while _idEmpresa and _idSucursal hold integer ids;
        /// nothing here keeps a name consistent with its id.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _tipoPoliza;
        private string _numeroPoliza;
        private int _tipoMovimiento;
        private int _estado;
        private string _usuarioElabora;
        /// <summary>
        /// This class only stores the _strWhere text for callers; it never builds, parses or checks
        /// it.
        /// </summary>
        private string _strWhere;
        private string _rangoFechas;

        public rptCedulaDepreciacionUI()
        {
            // On a new instance the check always passes, so StrWhere starts as an empty string and
            // callers can append to it without testing for null. The assignment goes through the
            // setter and so calls RaisePropertyChange during construction.
            if (StrWhere == null)
            {
                StrWhere = "";
            }
        }

        public bool ActualizarINPC
        {
            get { return _actualizarINPC;  }
            set
            {
                _actualizarINPC = value;
                // As in every setter here, the field is written first and the name literal is
                // passed afterwards; the compiler does not check the literal against the property
                // name.
                RaisePropertyChange("ActualizarINPC");
            }
        }

        public bool SinActivos
        {
            get { return _sinActivos;  }
            set
            {
                _sinActivos = value;
                RaisePropertyChange("SinActivos");
            }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa;  }
            set
            {
                _idEmpresa = value;
                RaisePropertyChange("IdEmpresa");
            }
        }

        public int IdSucursal
        {
            get { return _idSucursal;  }
            set
            {
                _idSucursal = value;
                RaisePropertyChange("IdSucursal");
            }
        }

        public string NombreReporte
        {
            get { return _nombreReporte;  }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        public int FechaInicio
        {
            get { return _fechaInicio;  }
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }

        public int Anio
        {
            get { return _anio;  }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }

        public int Contenido
        {
            get { return _contenido;  }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }

        public bool SaltoCuentaMayor
        {
            get { return _saltoCuentaMayor;  }
            set
            {
                _saltoCuentaMayor = value;
                RaisePropertyChange("SaltoCuentaMayor");
            }
        }

        public int Orden
        {
            get { return _orden;  }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa;  }
            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }

        public bool SaltoSucursal
        {
            get { return _saltoSucursal;  }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }

        public string Empresa
        {
            get { return _empresa;  }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string Sucursal
        {
            get { return _sucursal;  }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public string TipoPoliza
        {
            get { return _tipoPoliza;  }
            set
            {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }

        public string NumeroPoliza
        {
            get { return _numeroPoliza;  }
            set
            {
                _numeroPoliza = value;
                RaisePropertyChange("NumeroPoliza");
            }
        }

        public int TipoMovimiento
        {
            get { return _tipoMovimiento;  }
            set
            {
                _tipoMovimiento = value;
                RaisePropertyChange("TipoMovimiento");
            }
        }

        public int Estado
        {
            get { return _estado;  }
            set
            {
                _estado = value;
                RaisePropertyChange("Estado");
            }
        }

        public string UsuarioElabora
        {
            get { return _usuarioElabora;  }
            set
            {
                _usuarioElabora = value;
                RaisePropertyChange("UsuarioElabora");
            }
        }

        public string StrWhere
        {
            get { return _strWhere;  }
            set
            {
                // Null is accepted here, which undoes the constructor's empty-string default.
                _strWhere = value;
                RaisePropertyChange("StrWhere");
            }
        }

        public string RangoFechas
        {
            get { return _rangoFechas;  }
            set
            {
                _rangoFechas = value;
                RaisePropertyChange("RangoFechas");
            }
        }

        #endregion

    }

    public class ListarptCedulaDepreciacionUI : ObservableCollection<rptCedulaDepreciacionUI>
    {
        /// <summary>
        /// Starts empty; adding or removing option sets raises CollectionChanged.
        /// </summary>
        public ListarptCedulaDepreciacionUI()
            : base()
        {
        }
    }
}
