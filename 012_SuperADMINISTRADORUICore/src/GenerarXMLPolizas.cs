/*
 * Carries the parameters for generating an XML of journal entries: company and branch as plain
 * integer keys, year, month, request type, order number and procedure number. Each setter stores
 * the value and then raises a change notification with the matching property name. No value is
 * validated here, and the strings stay null until set.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class GenerarXMLPolizas : PropertyChange
    {
        /// <summary>
        /// Company and branch are integer keys here, not the DTO objects used elsewhere in this
        /// namespace.
        /// </summary>
        private int _empresa;
        private int _sucursal;
        private int _anio;
        private int _mes;
        private string _tipoSolicitud;
        private string _numeroOrden;
        private string _numeroTramite;

        public int Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public int Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public int Anio
        {
            get { return _anio; }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
            }
        }

        /// <summary>
        /// Any integer is accepted, and nothing here restricts it to a month range.
        /// </summary>
        public int Mes
        {
            get { return _mes; }
            set
            {
                _mes = value;
                RaisePropertyChange("Mes");
            }
        }

        /// <summary>
        /// The request type, order number and procedure number are free text, and nothing here
        /// checks them.
        /// </summary>
        public string TipoSolicitud
        {
            get { return _tipoSolicitud; }
            set
            {
                _tipoSolicitud = value;
                RaisePropertyChange("TipoSolicitud");
            }
        }

        public string NumeroOrden
        {
            get { return _numeroOrden; }
            set
            {
                _numeroOrden = value;
                RaisePropertyChange("NumeroOrden");
            }
        }

        public string NumeroTramite
        {
            get { return _numeroTramite; }
            set
            {
                _numeroTramite = value;
                RaisePropertyChange("NumeroTramite");
            }
        }
    }

    public class ListaGenerarXMLPolizas : System.Collections.ObjectModel.ObservableCollection<GenerarXMLPolizas>
    {
    }
}
