/*
 * Settings record for generating payment receipts, covering schedule, concept filter, receivable
 * account, mail server and output options, plus an observable list type to hold several records.
 * It is not a data contract, and every property is a bare field wrapper with no validation or
 * defaults. Strings start null and numbers and flags start zero or false. Any parsing, such as
 * turning Puerto into a port number, is left to callers.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
    public class ConfiguracionRecepcionPagos
    {
        #region Propiedades
        private int _id;
        /// <summary>
        /// No range check: zero or a negative day count is accepted as is.
        /// </summary>
        private int _dias;
        private bool _generacionAutomatica;
        private string _filtroConcepto;
        private bool _tomarPagosDeCorteCajaGeneral;
        private string _cuentaCXC;
        private bool _generarPorAbono;
        private string _servidor;
        /// <summary>
        /// Kept as text, so a non-numeric value is stored without complaint and only fails wherever
        /// it is converted.
        /// </summary>
        private string _puerto;
        private bool _ssl;
        private string _usuario;
        /// <summary>
        /// Held and returned exactly as set. This class applies no transformation to it.
        /// </summary>
        private string _contrasena;
        private string _correoElectronico;
        private string _destinatario;
        private string _rutaServicio;
        /// <summary>
        /// Defaults to false on a new instance.
        /// </summary>
        private bool _unSoloXML;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int Dias
        {
            get
            {
                return _dias;
            }
            set
            {
                _dias = value;
            }
        }

        public bool GeneracionAutomatica
        {
            get
            {
                return _generacionAutomatica;
            }
            set
            {
                _generacionAutomatica = value;
            }
        }

        public string FiltroConcepto
        {
            get
            {
                return _filtroConcepto;
            }
            set
            {
                _filtroConcepto = value;
            }
        }

        public bool TomarPagosDeCorteCajaGeneral
        {
            get
            {
                return _tomarPagosDeCorteCajaGeneral;
            }
            set
            {
                _tomarPagosDeCorteCajaGeneral = value;
            }
        }

        public string CuentaCXC
        {
            get
            {
                return _cuentaCXC;
            }
            set
            {
                _cuentaCXC = value;
            }
        }

        public bool GenerarPorAbono
        {
            get
            {
                return _generarPorAbono;
            }
            set
            {
                _generarPorAbono = value;
            }
        }

        public string Servidor
        {
            get
            {
                return _servidor;
            }
            set
            {
                _servidor = value;
            }
        }

        public string Puerto
        {
            get
            {
                return _puerto;
            }
            set
            {
                _puerto = value;
            }
        }

        public bool Ssl
        {
            get
            {
                return _ssl;
            }
            set
            {
                _ssl = value;
            }
        }

        public string Usuario
        {
            get
            {
                return _usuario;
            }
            set
            {
                _usuario = value;
            }
        }

        public string Contrasena
        {
            get
            {
                return _contrasena;
            }
            set
            {
                _contrasena = value;
            }
        }

        public string CorreoElectronico
        {
            get
            {
                return _correoElectronico;
            }
            set
            {
                _correoElectronico = value;
            }
        }

        public string Destinatario
        {
            get
            {
                return _destinatario;
            }
            set
            {
                _destinatario = value;
            }
        }

        public string RutaServicio
        {
            get
            {
                return _rutaServicio;
            }
            set
            {
                _rutaServicio = value;
            }
        }

        public bool UnSoloXML
        {
            get
            {
                return _unSoloXML;
            }
            set
            {
                _unSoloXML = value;
            }
        }


        #endregion
    }

    /// <summary>
    /// ObservableCollection raises change events when items are added, removed or replaced. The
    /// items raise no PropertyChanged, so edits to a stored configuration produce no notification.
    /// </summary>
    public class ListaConfiguracionRecepcionPagos : ObservableCollection<ConfiguracionRecepcionPagos> { }
}
