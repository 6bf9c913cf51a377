/*
 * Holds one OtrosPendientes row of a CorteCajaSupervisor: an Id, a SucursalDTO, a decimal Importe
 * and a link back to the parent. Id, Sucursal and Importe are [DataMember]s and the parent link is
 * not, so a data-contract copy arrives with CorteCajaSupervisor null and must be relinked by the
 * caller.
 */
#region
using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CorteCajaSupervisorOtrosPendientes
    {

        #region Declaraciones
        private long _id;
        private SucursalDTO _sucursal;
        private decimal _importe;
        private CorteCajaSupervisor _corteCajaSupervisor;
        #endregion

        #region Propiedades

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public CorteCajaSupervisor CorteCajaSupervisor
        {
            get { return _corteCajaSupervisor; }
            set { _corteCajaSupervisor = value; }
        }

        #endregion
    }
}
