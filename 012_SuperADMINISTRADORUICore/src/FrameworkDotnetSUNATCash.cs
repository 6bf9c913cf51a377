/*
 * Carries the settings for one verification report: id, title, start and end dates, integer codes
 * for content, first sort order and type, two break flags, a query string, a date-range text and
 * five account-level strings. Each property is a field plus a setter that assigns and then calls
 * RaisePropertyChange with the property's literal name. None of them checks or derives anything,
 * so any range or consistency between values is left to whoever fills the object.
 * ListarptVerificadorEstadoCuentaConciliacionUI holds such objects in an observable collection.
 */
using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    ///  rptVerificadorEstadoCuentaConciliacionUI parar usar en el WS
    /// </summary>
    public class rptVerificadorEstadoCuentaConciliacionUI : PropertyChange
    {
        private Int32 _id;
        private String _titulo;
        /// <summary>
        /// FechaInicio and FechaFin are non-nullable, so both start at DateTime.MinValue. Nothing
        /// here keeps FechaInicio at or before FechaFin, and setting FechaInicio later than
        /// FechaFin raises no error.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido, OrdenadoPrimeroPor and Tipo are plain Int32 codes that default to 0. This
        /// class accepts any integer, negatives included, so the valid set must be enforced by the
        /// code that reads them.
        /// </summary>
        private Int32 _contenido;
        private Int32 _ordenadoPrimeroPor;
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;
        /// <summary>
        /// HQL is stored and returned exactly as assigned, with no validation or escaping in this
        /// class.
        /// </summary>
        private String _hQL;
        /// <summary>
        /// RangoFecha is separate text and is not derived from FechaInicio or FechaFin. Changing
        /// either date does not update it, so the dates and this text must be set together to stay
        /// consistent.
        /// </summary>
        private String _rangoFecha;
        /// <summary>
        /// The five CuentaNivel strings are independent fields. Nothing requires a lower level to
        /// be filled before a higher one, and any level left unset stays null.
        /// </summary>
        private String _cuentaNivel1;
        private String _cuentaNivel2;
        private String _cuentaNivel3;
        private String _cuentaNivel4;
        private String _cuentaNivel5;
        private Int32 _tipo;

        public rptVerificadorEstadoCuentaConciliacionUI()
        {
            // void
        }

        public Int32 Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public String Titulo
        {
            get
            {
                return _titulo;
            }
            set
            {
                _titulo = value;
                RaisePropertyChange("Titulo");
            }
        }

        public DateTime FechaInicio
        {
            get
            {
                return _fechaInicio;
            }
            set
            {
                _fechaInicio = value;
                // Only "FechaInicio" is raised, which is enough because no other property in this
                // class is computed from this field.
                RaisePropertyChange("FechaInicio");
            }
        }

        public DateTime FechaFin
        {
            get
            {
                return _fechaFin;
            }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }

        public Int32 Contenido
        {
            get
            {
                return _contenido;
            }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }

        public Int32 OrdenadoPrimeroPor
        {
            get
            {
                return _ordenadoPrimeroPor;
            }
            set
            {
                _ordenadoPrimeroPor = value;
                RaisePropertyChange("OrdenadoPrimeroPor");
            }
        }

        public Boolean SaltoEmpresa
        {
            get
            {
                return _saltoEmpresa;
            }
            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }

        public Boolean SaltoSucursal
        {
            get
            {
                return _saltoSucursal;
            }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }

        public String HQL
        {
            get
            {
                return _hQL;
            }
            set
            {
                _hQL = value;
                RaisePropertyChange("HQL");
            }
        }

        public String RangoFecha
        {
            get
            {
                return _rangoFecha;
            }
            set
            {
                _rangoFecha = value;
                RaisePropertyChange("RangoFecha");
            }
        }

        public String CuentaNivel1
        {
            get
            {
                return _cuentaNivel1;
            }
            set
            {
                _cuentaNivel1 = value;
                RaisePropertyChange("CuentaNivel1");
            }
        }

        public String CuentaNivel2
        {
            get
            {
                return _cuentaNivel2;
            }
            set
            {
                _cuentaNivel2 = value;
                RaisePropertyChange("CuentaNivel2");
            }
        }

        public String CuentaNivel3
        {
            get
            {
                return _cuentaNivel3;
            }
            set
            {
                _cuentaNivel3 = value;
                RaisePropertyChange("CuentaNivel3");
            }
        }

        public String CuentaNivel4
        {
            get
            {
                return _cuentaNivel4;
            }
            set
            {
                _cuentaNivel4 = value;
                RaisePropertyChange("CuentaNivel4");
            }
        }

        public String CuentaNivel5
        {
            get
            {
                return _cuentaNivel5;
            }
            set
            {
                _cuentaNivel5 = value;
                RaisePropertyChange("CuentaNivel5");
            }
        }

        public Int32 Tipo
        {
            get
            {
                return _tipo;
            }
            set
            {
                _tipo = value;
                // As in every setter of this class, the notification fires even when the assigned
                // value equals the current one.
                RaisePropertyChange("Tipo");
            }
        }
    }

    /// <summary>
    ///  La colección rptVerificadorEstadoCuentaConciliacionUI para usar en el WS
    /// </summary>
    public class ListarptVerificadorEstadoCuentaConciliacionUI : ObservableCollection<rptVerificadorEstadoCuentaConciliacionUI>
    {
        /// <summary>
        /// Starts empty; ObservableCollection raises CollectionChanged when items are added or
        /// removed.
        /// </summary>
        public ListarptVerificadorEstadoCuentaConciliacionUI()
        {
            // void
        }
    }
}
