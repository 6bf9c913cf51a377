/*
 * A flat, serializable row for a payment history listing: the date, user, concept, payment form
 * and reference as plain strings, plus the amount paid and the remaining balance. Every property
 * is a DataMember, so all seven are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContractAttribute]
    public class MovimientoPagoHistorico
    {
        [DataMemberAttribute]
        public DateTime Fecha { get; set; }
        [DataMemberAttribute]
        public string Usuario { get; set; }
        [DataMemberAttribute]
        public string Concepto { get; set; }
        [DataMemberAttribute]
        public string FormaPago { get; set; }
        [DataMemberAttribute]
        public string Referencia { get; set; }
        [DataMemberAttribute]
        public decimal Abono { get; set; }
        [DataMemberAttribute]
        public decimal Saldo { get; set; }
    }
}
