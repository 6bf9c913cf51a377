/*
 * Holds one request to download XML documents: the requester's RFC and name, the requested period,
 * the request date, a state code and description, the request and package identifiers, and a
 * download type. It also exposes a read-only text that renders the requested period. The class has
 * no serialization attributes and no validation.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class SolicitudDescargaXML
    {
        #region Miembros
        private int _id;
        private string _rfcSolicita;
        private string _nombreSolicita;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private DateTime _fechaSolicita;
        /// <summary>
        /// EstadoSolicitud and TipoDescarga are plain int codes with no range check.
        /// </summary>
        private int _estadoSolicitud;
        private string _descripcionEstado;
        /// <summary>
        /// UuidSolicitud and IdPaqueteDescarga are kept as strings, so they are compared as text
        /// and never parsed into a Guid or number here.
        /// </summary>
        private string _uuidSolicitud;
        private string _idPaqueteDescarga;
        private int _tipoDescarga;
        #endregion

        #region Propiedades
        public int Id
        {
            get { return _id; }
            set { _id = value; }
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
        public string UuidSolicitud
        {
            get { return _uuidSolicitud; }
            set { _uuidSolicitud = value; }
        }
        public string IdPaqueteDescarga
        {
            get { return _idPaqueteDescarga; }
            set { _idPaqueteDescarga = value; }
        }
        public int TipoDescarga
        {
            get { return _tipoDescarga; }
            set { _tipoDescarga = value; }
        }

        /// <summary>
        /// This value is recomputed on each get from FechaInicio and FechaFin and has no setter. In
        /// a .NET custom format, '/' is the current culture's date separator, so a culture that
        /// uses '-' shows dashes. The day-month-year order and the "Del … al" wording stay fixed.
        /// Unset dates render as DateTime.MinValue.
        /// </summary>
        public String FechaSolicitadaRender
        {
            get { return "Del " + FechaInicio.ToString("dd/MM/yyyy") + " al " + FechaFin.ToString("dd/MM/yyyy"); }
        }
        #endregion

        #region Constructor

        public SolicitudDescargaXML()
        {

        }
        #endregion

        #region Metodos
        #endregion
    }
}
