using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// A CFDI as listed in the tax mailbox: cancellations to watch and cancellation requests to
    /// accept or reject. Aceptar carries the user's answer back from the client.
    /// </summary>
    [DataContract]
    public class ComprobanteDTO
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string UUID { get; set; }

        [DataMember]
        public string Serie { get; set; }

        [DataMember]
        public string Folio { get; set; }

        /// <summary>
        /// Null when the source CFDI has no date.
        /// </summary>
        [DataMember]
        public DateTime? Emision { get; set; }

        [DataMember]
        public string EmisorNombre { get; set; }

        [DataMember]
        public string EmisorRFC { get; set; }

        [DataMember]
        public string ReceptorNombre { get; set; }

        [DataMember]
        public string ReceptorRFC { get; set; }

        [DataMember]
        public decimal Total { get; set; }

        /// <summary>
        /// The SAT cancellation status, as Comprobante.EstatusCanceladoSAT.
        /// </summary>
        [DataMember]
        public int estatusCanceladoSAT { get; set; }

        [DataMember]
        public bool Aceptar { get; set; }
    }

    public class ListaComprobanteDTO : ObservableCollection<ComprobanteDTO> { }
}
