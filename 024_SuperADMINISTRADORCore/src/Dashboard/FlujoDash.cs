/*
 * Serializable pair of a Concepto text and a decimal Importe, both DataMembers with
 * auto-properties.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core.Dashboard
{
    [DataContract]
    public class FlujoDash
    {
        [DataMember]
        public String Concepto { get; set; }
        [DataMember]
        public decimal Importe { get; set; }

    }
}
