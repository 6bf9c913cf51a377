/*
 * Serializable rental details: recipient, contract expiry, place of use, rental period,
 * installments, payment date and amount, delivery data and cost, promissory-note terms, legal
 * parties, delivery status and a list of authorized people. PersonaAutorizada rows belong to one
 * InformacionRenta and point back to it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class InformacionRenta
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string NombreRecibe { get; set; }
        
        [DataMember]
        public string TelefonoRecibe { get; set; }

        /// <summary>
        /// Dates that may be unknown are nullable and serialize as nil when unset; the non-nullable
        /// ones such as FechaInicio default to DateTime.MinValue instead.
        /// </summary>
        [DataMember]
        public DateTime? FechaVencimientoContrato { get; set; }

        [DataMember]
        public string DomicilioUso { get; set; }

        [DataMember]
        public DateTime FechaInicio { get; set; }

        [DataMember]
        public DateTime FechaFin { get; set; }

        [DataMember]
        public int NumeroParcialidades { get; set; }

        [DataMember]
        public DateTime FechaPago { get; set; }

        [DataMember]
        public decimal ImporteRenta { get; set; }

        [DataMember]
        public DateTime FechaEntrega { get; set; }
        
        [DataMember]
        public string DomicilioEntrega { get; set; }

        /// <summary>
        /// EntregaIncluida and CostoEntrega are independent; a cost can be set while the flag is
        /// false.
        /// </summary>
        [DataMember]
        public bool EntregaIncluida { get; set; }

        [DataMember]
        public decimal CostoEntrega { get; set; }

        [DataMember]
        public decimal PagareImporte { get; set; }

        [DataMember]
        public string PagareDomicilio { get; set; }

        [DataMember]
        public DateTime? PagareFechaPago { get; set; }

        [DataMember]
        public DateTime? PagareFechaEmision { get; set; }

        [DataMember]
        public string Apoderado { get; set; }

        [DataMember]
        public string Denominacion { get; set; }

        [DataMember]
        public string Aval { get; set; }

        [DataMember]
        public bool Entregado { get; set; }

        [DataMember]
        public DateTime? FechaEntregadoReal { get; set; }

        [DataMember]
        public IList<PersonaAutorizada> PersonasAutorizadas { get; set; }
    }


    [DataContract]
    public class PersonaAutorizada
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string Nombre { get; set; }

        [DataMember]
        public string Correo { get; set; }

        /// <summary>
        /// The back-reference has no DataMember, so serializing a rental with its
        /// PersonasAutorizadas does not loop back to the parent.
        /// </summary>
        public InformacionRenta InformacionRenta { get; set; }
    }

}
