/*
 * Holds the people, identification and contact details entered for an agreement record as plain
 * strings, with an Id and a Meses count. Every member is plain get/set storage with no validation
 * and no change notification. A form therefore has to read this object back explicitly rather than
 * react to property events.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class DatosConvenioResguardo
    {
        private int _id;
        private string _representante;
        private string _puestoRepresentante;
        private string _solicitanteResponsable;
        private string _identificacion;
        private string _numeroIdentificacion;
        private string _puestoRealizaEntrega;
        private string nombreRealizaEntrega;

        /// <summary>
        /// Id and the string properties start at 0 and null, and no setter trims, checks or rejects
        /// input, including empty strings.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }
        public string Representante
        {
            get { return _representante; }
            set
            {
                _representante = value;
            }
        }
        public string PuestoRepresentante
        {
            get { return _puestoRepresentante; }
            set
            {
                _puestoRepresentante = value;
            }
        }
        public string SolicitanteResponsable
        {
            get { return _solicitanteResponsable; }
            set
            {
                _solicitanteResponsable = value;
            }
        }
        public string Identificacion
        {
            get { return _identificacion; }
            set
            {
                _identificacion = value;
            }
        }
        public string NumeroIdentificacion
        {
            get { return _numeroIdentificacion; }
            set
            {
                _numeroIdentificacion = value;
            }
        }
        public string PuestoRealizaEntrega
        {
            get { return _puestoRealizaEntrega; }
            set
            {
                _puestoRealizaEntrega = value;
            }
        }
        public string NombreRealizaEntrega
        {
            get { return nombreRealizaEntrega; }
            set
            {
                nombreRealizaEntrega = value;
            }
        }
        /// <summary>
        /// Celular, Meses and Email are auto-properties with no named backing field; Meses defaults
        /// to 0 and the two strings to null until set.
        /// </summary>
        public string Celular { get; set; }
        public int Meses { get; set; }
        public string Email { get; set; }
    }
}
