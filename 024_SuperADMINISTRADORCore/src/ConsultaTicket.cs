/*
 * Carries a ticket lookup: the ticket number and unique transaction number, the date and its
 * preformatted text, a database id, the amount as text and an RFC. It also holds the ticket sale,
 * the customer and the invoice sale the lookup resolves to. Every member is a WCF data member with
 * plain accessors.
 */
using System;
using System.ServiceModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConsultaTicket
    {
        /// <summary>
        /// Only RFC gets a starting value, empty rather than null, so a new object can have string
        /// methods called on RFC. DataContractSerializer does not run constructors when it
        /// deserializes, so an incoming payload without RFC leaves it null.
        /// </summary>
        public ConsultaTicket()
        {
            _rfc = "";
        }

        private string _numeroTicket;
        private string _numeroTransaccionUnico;
        private DateTime _fecha;
        private string _fechaRender;

        private string _idBaseDatos;
        /// <summary>
        /// The amount and the rendered date are strings, so no numeric or date parsing happens
        /// here. Fecha and FechaRender are set separately and nothing keeps them in step.
        /// </summary>
        private string _importeTicket;
        private string _rfc;

        private Venta _ticket;
        private Cliente _cliente;
        private Venta _factura;

        [DataMember]
        public string NumeroTicket
        {
            get { return _numeroTicket; }
            set { _numeroTicket = value; }
        }

        [DataMember]
        public string NumeroTransaccionUnico
        {
            get { return _numeroTransaccionUnico; }
            set { _numeroTransaccionUnico = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public string FechaRender
        {
            get { return _fechaRender; }
            set { _fechaRender = value; }
        }


        [DataMember]
        public string IdBaseDatos
        {
            get { return _idBaseDatos; }
            set { _idBaseDatos = value; }
        }

        [DataMember]
        public string ImporteTicket
        {
            get { return _importeTicket; }
            set { _importeTicket = value; }
        }

        [DataMember]
        public string RFC
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        [DataMember]
        public Venta Ticket
        {
            get { return _ticket; }
            set { _ticket = value; }
        }

        [DataMember]
        public Cliente Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        [DataMember]
        public Venta Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }
    }
}
