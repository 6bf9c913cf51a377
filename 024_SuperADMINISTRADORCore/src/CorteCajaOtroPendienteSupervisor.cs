using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Another pending amount of a branch within a general supervisor cash closing (its
    /// OtrosPendientes). Server side of the client's CorteCajaSupervisorOtrosPendientes.
    /// </summary>
    [DataContract]
    public class CorteCajaOtroPendienteSupervisor
    {
        private long _id;
        private SucursalDTO _sucursal;
        private decimal _importe;
        private CorteCajaGeneralSupervisor _corteCaja;

        [DataMember]
        public long Id { get { return _id; } set { _id = value; } }

        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }

        [DataMember]
        public decimal Importe { get { return _importe; } set { _importe = value; } }

        /// <summary>
        /// Back-reference to the closing; not a DataMember, so the parent does not travel over WCF.
        /// </summary>
        public CorteCajaGeneralSupervisor CorteCaja { get { return _corteCaja; } set { _corteCaja = value; } }
    }
}
