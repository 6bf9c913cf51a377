/*
 * Models download requests and their results. SolicitudDescargaXML calls RaisePropertyChange on
 * every set, while ResultadoSolicitudDescargaXML only stores values. Both types build two
 * read-only texts from their dates on each read, so these texts are never cached and follow the
 * dates as soon as they change. The result type adds an error flag and three counts, EnSAT, EnSA
 * and Descargados, which are stored as given and not computed or compared here. Each type has its
 * own ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class SolicitudDescargaXML : PropertyChange
    {
        private int _id;
        private string _rfcSolicita;
        private string _nombreSolicita;
        /// <summary>
        /// FechaInicio, FechaFin and FechaSolicita are non-nullable, so an instance that never had
        /// them set holds DateTime.MinValue. The Render properties print that as 01/01/0001 under a
        /// culture whose date separator is a slash.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private DateTime _fechaSolicita;
        /// <summary>
        /// EstadoSolicitud and TipoDescarga are bare ints. DescripcionEstado is a separate string,
        /// and nothing here keeps it in step with EstadoSolicitud.
        /// </summary>
        private int _estadoSolicitud;
        private string _descripcionEstado;
        private string _idPaqueteDescarga;
        private int _tipoDescarga;
        private string _uuidSolicitud;

        #region Get/Set
        public int Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get { return _id; }
        }

        public string RfcSolicita
        {
            set
            {
                _rfcSolicita = value;
                RaisePropertyChange("RfcSolicita");
            }
            get { return _rfcSolicita; }
        }

        public string NombreSolicita
        {
            set
            {
                _nombreSolicita = value;
                RaisePropertyChange("NombreSolicita");
            }
            get { return _nombreSolicita; }
        }

        public DateTime FechaInicio
        {
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
            get { return _fechaInicio; }
        }

        public DateTime FechaFin
        {
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
            get { return _fechaFin; }
        }

        public DateTime FechaSolicita
        {
            set
            {
                _fechaSolicita = value;
                RaisePropertyChange("FechaSolicita");
            }
            get { return _fechaSolicita; }
        }

        public int EstadoSolicitud
        {
            set
            {
                _estadoSolicitud = value;
                RaisePropertyChange("EstadoSolicitud");
            }
            get { return _estadoSolicitud; }
        }

        public string DescripcionEstado
        {
            set
            {
                _descripcionEstado = value;
                RaisePropertyChange("DescripcionEstado");
            }
            get { return _descripcionEstado; }
        }


        public string IdPaqueteDescarga
        {
            set
            {
                _idPaqueteDescarga = value;
                RaisePropertyChange("IdPaqueteDescarga");
            }
            get { return _idPaqueteDescarga; }
        }

        public int TipoDescarga
        {
            set
            {
                _tipoDescarga = value;
                RaisePropertyChange("TipoDescarga");
            }
            get { return _tipoDescarga; }
        }

        public string UuidSolicitud
        {
            set
            {
                _uuidSolicitud = value;
                RaisePropertyChange("UuidSolicitud");
            }
            get { return _uuidSolicitud; }
        }




        /// <summary>
        /// Read-only, with no setter, so a two-way binding cannot write to it. Gives a two-digit
        /// day, two-digit month, four-digit year, then HH:mm:ss on a 24-hour clock, so an afternoon
        /// hour prints as 14 rather than 02. The '/' and ':' in a custom format are the current
        /// culture's separators, so another culture may print different ones.
        /// </summary>
        public string FechaSolicitaRender
        {
            get
            {
                return FechaSolicita.ToString("dd/MM/yyyy HH:mm:ss");
            }
        }

        /// <summary>
        /// Joins the two dates into one text of the form "Del &lt;FechaInicio&gt; al
        /// &lt;FechaFin&gt;", each as dd/MM/yyyy with no time. There is no order check, so an
        /// inverted range is printed exactly as stored.
        /// </summary>
        public string FechaSolicitadaRender
        {
            get
            {
                return "Del " + FechaInicio.ToString("dd/MM/yyyy") + " al " + FechaFin.ToString("dd/MM/yyyy");
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries the request fields of SolicitudDescargaXML except Id, TipoDescarga and
    /// UuidSolicitud, and adds TieneError and three counts. It makes no RaisePropertyChange calls,
    /// so a change to one of its properties is only seen by code that reads it again.
    /// </summary>
    public class ResultadoSolicitudDescargaXML
    {
        private bool _tieneError;
        private string _rfcSolicita;
        private string _nombreSolicita;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private DateTime _fechaSolicita;
        private int _estadoSolicitud;
        private string _descripcionEstado;
        private string _idPaqueteDescarga;
        private int _enSAT;
        private int _enSA;
        private int _descargados;


        #region Get/Set
        public bool TieneError
        {
            set
            {
                _tieneError = value;
            }
            get { return _tieneError; }
        }

        public string RfcSolicita
        {
            set
            {
                _rfcSolicita = value;
            }
            get { return _rfcSolicita; }
        }

        public string NombreSolicita
        {
            set
            {
                _nombreSolicita = value;
            }
            get { return _nombreSolicita; }
        }

        public DateTime FechaInicio
        {
            set
            {
                _fechaInicio = value;
            }
            get { return _fechaInicio; }
        }

        public DateTime FechaFin
        {
            set
            {
                _fechaFin = value;
            }
            get { return _fechaFin; }
        }

        public DateTime FechaSolicita
        {
            set
            {
                _fechaSolicita = value;
            }
            get { return _fechaSolicita; }
        }

        public int EstadoSolicitud
        {
            set
            {
                _estadoSolicitud = value;
            }
            get { return _estadoSolicitud; }
        }

        public string DescripcionEstado
        {
            set
            {
                _descripcionEstado = value;
            }
            get { return _descripcionEstado; }
        }

        public string IdPaqueteDescarga
        {
            set
            {
                _idPaqueteDescarga = value;
            }
            get { return _idPaqueteDescarga; }
        }

        /// <summary>
        /// EnSAT, EnSA and Descargados are independent ints; nothing here derives one from another
        /// or checks that Descargados stays within the others.
        /// </summary>
        public int EnSAT
        {
            set
            {
                _enSAT = value;
            }
            get { return _enSAT; }
        }

        public int EnSA
        {
            set
            {
                _enSA = value;
            }
            get { return _enSA; }
        }

        public int Descargados
        {
            set
            {
                _descargados = value;
            }
            get { return _descargados; }
        }



        /// <summary>
        /// Uses the same pattern as SolicitudDescargaXML.FechaSolicitaRender but is separate code,
        /// so a change to one pattern does not carry over to the other.
        /// </summary>
        public string FechaSolicitaRender
        {
            get
            {
                return FechaSolicita.ToString("dd/MM/yyyy HH:mm:ss");
            }
        }

        public string FechaSolicitadaRender
        {
            get
            {
                return "Del " + FechaInicio.ToString("dd/MM/yyyy") + " al " + FechaFin.ToString("dd/MM/yyyy");
            }
        }

        #endregion
    }

    public class ListaSolicitudDescargaXML : ObservableCollection<SolicitudDescargaXML>
    {
    }

    public class ListaResultadoSolicitudDescargaXML : ObservableCollection<ResultadoSolicitudDescargaXML>
    {

    }
}
