/*
 * Holds the receiver data for a constancia: an id, a numeric key, a name, CURP, RFC, a type code,
 * a registration number and a fiscal address. The properties are plain field accessors with no
 * format checks on CURP or RFC, and the class has no DataContract attributes.
 * ListaConstanciaReceptor keeps these in an ObservableCollection, so changes to the list raise
 * CollectionChanged.
 */
using System.ServiceModel;
using System.Collections.ObjectModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;


namespace SuperADMINISTRADOR.Core
{
    public class ConstanciaReceptor
    {

        private int _id;
        private int _clave;
        private string _nombre;
        private string _curp;
        private string _rfc;
        private int _tipo;
        private string _numeroDeRegistro;
        private string _domicilioFiscalR;


        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string Curp
        {
            get { return _curp; }
            set { _curp = value; }
        }

        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        /// <summary>
        /// Tipo is a bare int with no check on which codes are valid. Any value is accepted,
        /// including the 0 an unset object holds.
        /// </summary>
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public string NumeroDeRegistro
        {
            get { return _numeroDeRegistro; }
            set { _numeroDeRegistro = value; }
        }

        public string DomicilioFiscalR
        {
            get { return _domicilioFiscalR; }
            set { _domicilioFiscalR = value; }
        }
    }

    public class ListaConstanciaReceptor : ObservableCollection<ConstanciaReceptor>
    {
    }
}
