/*
 * Serializable order-and-shipping record for an addenda: supplier and order numbers, order and
 * delivery dates, a recipient name and address, source and receiving warehouses, and freight
 * details. Every property is a get/set pair over its own private field with no checks, and all
 * thirteen are data members.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Members are matched by property name during deserialization; an incoming element with no
    /// matching member is ignored and a missing one leaves the field at its default, null for the
    /// strings and zero for Id.
    /// </summary>
    [DataContract]
    public class AddendaWellario
    {
        private int _id;
        private string _noProveedor;
        private string _noPedido;
        /// <summary>
        /// FechaPedido and FechaEntrega are independent; nothing here requires the delivery date to
        /// follow the order date.
        /// </summary>
        private DateTime _fechaPedido;
        private DateTime _fechaEntrega;
        private string _nombre;
        private string _calle;
        private string _ciudad;
        /// <summary>
        /// CodigoPostal is text, so leading zeros are kept and no format is enforced.
        /// </summary>
        private string _codigoPostal;
        private string _bodegaDestino;
        private string _bodegaReceptora;
        /// <summary>
        /// Both freight fields are free text, not references to other entities.
        /// </summary>
        private string _fleteContratadoPor;
        private string _empresaQueTransporta;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string NoProveedor
        {
            get { return _noProveedor; }
            set { _noProveedor = value; }
        }

        [DataMember]
        public string NoPedido
        {
            get { return _noPedido; }
            set { _noPedido = value; }
        }

        [DataMember]
        public DateTime FechaPedido
        {
            get { return _fechaPedido; }
            set { _fechaPedido = value; }
        }

        [DataMember]
        public DateTime FechaEntrega
        {
            get { return _fechaEntrega; }
            set { _fechaEntrega = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public string Calle
        {
            get { return _calle; }
            set { _calle = value; }
        }

        [DataMember]
        public string Ciudad
        {
            get { return _ciudad; }
            set { _ciudad = value; }
        }

        [DataMember]
        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; }
        }

        [DataMember]
        public string BodegaDestino
        {
            get { return _bodegaDestino; }
            set { _bodegaDestino = value; }
        }

        [DataMember]
        public string BodegaReceptora
        {
            get { return _bodegaReceptora; }
            set { _bodegaReceptora = value; }
        }

        [DataMember]
        public string FleteContratadoPor
        {
            get { return _fleteContratadoPor; }
            set { _fleteContratadoPor = value; }
        }

        [DataMember]
        public string EmpresaQueTransporta
        {
            get { return _empresaQueTransporta; }
            set { _empresaQueTransporta = value; }
        }
    }
}
