using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Saldo is stored independently of Total and is not computed here. IdCuenta is an int.
    /// </summary>
    [DataContract]
    public class MovimientoCarteraConSaldo
    {
        /// <summary>
        /// Gets or sets Cliente
        /// </summary>
        [DataMember]
        public ClienteDTO Cliente { get; set; }

        /// <summary>
        /// Gets or sets Total
        /// </summary>
        [DataMember]
        public decimal Total { get; set; }

        /// <summary>
        /// Gets or sets Saldo
        /// </summary>
        [DataMember]
        public decimal Saldo { get; set; }

        /// <summary>
        /// Gets or sets IdCuenta
        /// </summary>
        [DataMember]
        public int IdCuenta { get; set; }
    }
}
