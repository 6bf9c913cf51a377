/*
 * Carries the option set for the rptCuentasContablesUI report as bindable fields. Each setter
 * stores its value and then calls the inherited RaisePropertyChange with the property name. The
 * dates come as nullable start and end pairs for Alta, Cambio and Baja, and the list class keeps
 * option sets in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptCuentasContablesUI : PropertyChange
    {
        #region [Propiedades]
        
        /// <summary>
        /// There is no constructor, so every string, including _strWhere, starts null, the integers
        /// start at zero and the dates start with no value.
        /// </summary>
        private string _nombreReporte;
        private int _contenido;
        private int _orden;
        private string _empresa;
        private string _sucursal;
        /// <summary>
        /// Each range uses two nullable dates so that one side can be left open; nothing here
        /// checks that a start falls on or before its end.
        /// </summary>
        private Nullable<DateTime> _fechaAltaInicio;
        private Nullable<DateTime> _fechaAltaFin;
        private Nullable<DateTime> _fechaCambioInicio;
        private Nullable<DateTime> _fechaCambioFin;
        private Nullable<DateTime> _fechaBajaFin;
        private Nullable<DateTime> _fechaBajaInicio;
        private string _usuarioElabora;
        /// <summary>
        /// Unlike in rptCedulaDepreciacionUI, StrWhere is not given an empty-string default, so
        /// code that reads it must allow for null.
        /// </summary>
        private string _strWhere;

        public string NombreReporte
        {
            get { return _nombreReporte;  }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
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

        public int Orden
        {
            get { return _orden;  }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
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

        public Nullable<DateTime> FechaAltaInicio
        {
            get { return _fechaAltaInicio;  }
            set
            {
                // The value is stored as given, including any time of day; no truncation to the
                // date happens here.
                _fechaAltaInicio = value;
                RaisePropertyChange("FechaAltaInicio");
            }
        }

        public Nullable<DateTime> FechaAltaFin
        {
            get { return _fechaAltaFin;  }
            set
            {
                _fechaAltaFin = value;
                RaisePropertyChange("FechaAltaFin");
            }
        }

        public Nullable<DateTime> FechaCambioInicio
        {
            get { return _fechaCambioInicio;  }
            set
            {
                _fechaCambioInicio = value;
                RaisePropertyChange("FechaCambioInicio");
            }
        }

        public Nullable<DateTime> FechaCambioFin
        {
            get { return _fechaCambioFin;  }
            set
            {
                _fechaCambioFin = value;
                RaisePropertyChange("FechaCambioFin");
            }
        }

        public Nullable<DateTime> FechaBajaFin
        {
            get { return _fechaBajaFin;  }
            set
            {
                _fechaBajaFin = value;
                RaisePropertyChange("FechaBajaFin");
            }
        }

        public Nullable<DateTime> FechaBajaInicio
        {
            get { return _fechaBajaInicio;  }
            set
            {
                _fechaBajaInicio = value;
                RaisePropertyChange("FechaBajaInicio");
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
                // Any text is accepted, including null; the class only keeps it for the caller and
                // never builds or checks it.
                _strWhere = value;
                RaisePropertyChange("StrWhere");
            }
        }

        #endregion

    }

    public class ListarptCuentasContablesUI : ObservableCollection<rptCuentasContablesUI>
    {
        /// <summary>
        /// Starts empty; adding or removing option sets raises CollectionChanged.
        /// </summary>
        public ListarptCuentasContablesUI()
            : base()
        {
        }
    }
}
