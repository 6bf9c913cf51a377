/*
 * Defines NotificacionPantalla, a plain holder for a notice shown on screen. It carries an id, the
 * user's id, a start time, subject, observations, place and company name, and its setters raise no
 * change notification. The file also declares ObservableCollection types for NotificacionPantalla,
 * Reunion and ReunionInvitado.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class NotificacionPantalla
    {
        #region Campos 
        private int _id; 
        private int _idUsuario;
        /// <summary>
        /// Not nullable, so an unset start reads as DateTime.MinValue.
        /// </summary>
        private DateTime _inicio;
        /// <summary>
        /// Backs Asunto; it lacks the underscore used by the other fields.
        /// </summary>
        private string asunto;
        private string _observaciones;
        private string _lugar;
        private string _nombreEmpresa;
        #endregion

        #region  Propiedades
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int IdUsuario
        {
            get { return _idUsuario; }
            set { _idUsuario = value; }
        }
        public DateTime Inicio
        {
            get { return _inicio; }
            set { _inicio = value; }
        }
        public string Asunto
        {
            get { return asunto; }
            set { asunto = value; }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        public string Lugar
        {
            get { return _lugar; }
            set { _lugar = value; }
        }
        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set { _nombreEmpresa = value; }
        }
        #endregion
    }
    public class ListaNotificacionPantalla : ObservableCollection<NotificacionPantalla> { }
    public class ListaReunion : ObservableCollection<Reunion> { }
    public class ListaReunionInvitado : ObservableCollection<ReunionInvitado> { }
}
