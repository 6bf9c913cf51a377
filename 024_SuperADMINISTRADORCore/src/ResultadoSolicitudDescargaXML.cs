/*
 * Carries the outcome of a download request for XML documents: an error flag, the requesting RFC
 * and name, the requested period and request date, a state code with its description, a package
 * id, and three counts. It is a plain class with no serialization attributes and no logic, so each
 * value is only what the producer assigned.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class ResultadoSolicitudDescargaXML
    {
        #region Miembros
        /// <summary>
        /// TieneError defaults to false, so a result built without setting it reads as successful,
        /// even if other fields are still at their defaults.
        /// </summary>
        private bool _tieneError;
        private string _rfcSolicita;
        private string _nombreSolicita;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private DateTime _fechaSolicita;
        /// <summary>
        /// EstadoSolicitud is an int code and DescripcionEstado is its text. They are set
        /// independently, and nothing keeps them consistent.
        /// </summary>
        private int _estadoSolicitud;
        private string _descripcionEstado;
        /// <summary>
        /// IdPaqueteDescarga is a string, so it is carried as text and never parsed here.
        /// </summary>
        private string _idPaqueteDescarga;
        /// <summary>
        /// EnSAT, EnSA and Descargados are separate counts. None is derived from the others, and
        /// nothing keeps Descargados at or below either of them.
        /// </summary>
        private int _enSAT;
        private int _enSA;
        private int _descargados;

        #endregion

        #region Propiedades
        public bool TieneError
        {
            get { return _tieneError; }
            set { _tieneError = value; }
        }

        public string RfcSolicita
        {
            get { return _rfcSolicita; }
            set { _rfcSolicita = value; }
        }

        public string NombreSolicita
        {
            get { return _nombreSolicita; }
            set { _nombreSolicita = value; }
        }

        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        public DateTime FechaSolicita
        {
            get { return _fechaSolicita; }
            set { _fechaSolicita = value; }
        }

        public int EstadoSolicitud
        {
            get { return _estadoSolicitud; }
            set { _estadoSolicitud = value; }
        }

        public string DescripcionEstado
        {
            get { return _descripcionEstado; }
            set { _descripcionEstado = value; }
        }

        public string IdPaqueteDescarga
        {
            get { return _idPaqueteDescarga; }
            set { _idPaqueteDescarga = value; }
        }

        public int EnSAT
        {
            get { return _enSAT; }
            set { _enSAT = value; }
        }

        public int EnSA
        {
            get { return _enSA; }
            set { _enSA = value; }
        }

        public int Descargados
        {
            get { return _descargados; }
            set { _descargados = value; }
        }
        #endregion

        #region Constructor
        public ResultadoSolicitudDescargaXML() { }
        #endregion

        #region Metodos
        #endregion
    }
}
