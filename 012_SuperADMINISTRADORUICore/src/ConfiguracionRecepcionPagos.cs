/*
 * Holds one ConfiguracionRecepcionPagos record. It contains a day count and the switches
 * GeneracionAutomatica, TomarPagosDeCorteCajaGeneral, GenerarPorAbono and UnSoloXML. It also holds
 * the text values FiltroConcepto and CuentaCXC, the connection values Servidor, Puerto, Ssl,
 * Usuario and Contrasena, the address fields CorreoElectronico and Destinatario, and RutaServicio.
 * Every setter, Id included, stores the value and then raises a change notification under the
 * property's own name. None of the setters validates or converts what it receives.
 */
using System.ServiceModel;
using System.Collections.ObjectModel;
using VelleLio.ComponentModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionRecepcionPagos : PropertyChange 
    {
        private int _id;
        private int _dias;
        private bool _generacionAutomatica;
        private bool _tomarPagosDeCorteCajaGeneral;
        private string _filtroConcepto;
        private string _cuentaCXC;
        private bool _generarPorAbono;
        private string _servidor;
        private string _puerto;
        private bool _ssl;
        private string _usuario;
        private string _contrasena;
        private string _correoElectronico;
        private string _destinatario;
        private string _rutaServicio;
        private bool _unSoloXML;
        
        public int Id
        {
            get { return _id; }
            set 
            {
                // Even Id raises a notification here, unlike in ConfiguracionPagoCXP.
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Dias
        {
            get { return _dias; }
            set 
            {
                _dias = value;
                RaisePropertyChange("Dias");
            }
        }

        public bool GeneracionAutomatica
        {
            get { return _generacionAutomatica; }
            set 
            {
                _generacionAutomatica = value;
                RaisePropertyChange("GeneracionAutomatica");
            }
        }

        public bool TomarPagosDeCorteCajaGeneral
        {
            get { return _tomarPagosDeCorteCajaGeneral; }
            set 
            {
                _tomarPagosDeCorteCajaGeneral = value;
                RaisePropertyChange("TomarPagosDeCorteCajaGeneral");
            }
        }

        public string FiltroConcepto
        {
            get { return _filtroConcepto; }
            set 
            {
                // Stored as free text. This class defines no syntax for the filter.
                _filtroConcepto = value;
                RaisePropertyChange("FiltroConcepto");
            }
        }

        public string CuentaCXC
        {
            get { return _cuentaCXC; }
            set 
            {
                _cuentaCXC = value;
                RaisePropertyChange("CuentaCXC");
            }
        }
        
        public bool GenerarPorAbono
        {
            get { return _generarPorAbono; }
            set 
            {
                _generarPorAbono = value;
                RaisePropertyChange("GenerarPorAbono");
            }
        }

        
        public string Servidor
        {
            get { return _servidor; }
            set 
            {
                _servidor = value;
                RaisePropertyChange("Servidor");
            }
        }

        /// <summary>
        /// Puerto is a string, so a value such as "587" is not parsed or range-checked here.
        /// Non-numeric text is accepted, and any code needing a number has to parse it.
        /// </summary>
        public string Puerto
        {
            get { return _puerto; }
            set 
            {
                _puerto = value;
                RaisePropertyChange("Puerto");
            }
        }

        public bool Ssl
        {
            get { return _ssl; }
            set 
            {
                _ssl = value;
                RaisePropertyChange("Ssl");
            }
        }

        public string Usuario
        {
            get { return _usuario; }
            set 
            {
                _usuario = value;
                RaisePropertyChange("Usuario");
            }
        }

        public string Contrasena
        {
            get { return _contrasena; }
            set 
            {
                _contrasena = value;
                RaisePropertyChange("Contrasena");
            }
        }

        public string CorreoElectronico
        {
            get { return _correoElectronico; }
            set 
            {
                _correoElectronico = value;
                RaisePropertyChange("CorreoElectronico");
            }
        }

        public string Destinatario
        {
            get { return _destinatario; }
            set 
            {
                _destinatario = value;
                RaisePropertyChange("Destinatario");
            }
        }

        public string RutaServicio
        {
            get { return _rutaServicio; }
            set 
            {
                _rutaServicio = value;
                RaisePropertyChange("RutaServicio");
            }
        }

        public bool UnSoloXML
        {
            get { return _unSoloXML; }
            set 
            {
                _unSoloXML = value;
                RaisePropertyChange("UnSoloXML");
            }
        }
        
    }

    /// <summary>
    /// The collection notifies on add and remove. Changes inside an item come only from that item's
    /// own notifications.
    /// </summary>
    public class ListaConfiguracionRecepcionPagos : ObservableCollection<ConfiguracionRecepcionPagos> { }
}
