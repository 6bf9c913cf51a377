/*
 * Header of a CXC deposit, holding id, company, branch, deposit date, user and a list of detail
 * lines, all serialized as data members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class DepositoCXC
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private DateTime _fechaDeposito;
        private UsuarioDTO _usuario;
        /// <summary>
        /// The list starts null and the caller supplies it. Each detail's Deposito link is not a
        /// data member, so serializing the header writes the lines without recursing back into the
        /// header.
        /// </summary>
        private IList<DepositoCXCDetalle> _detalle;

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        /// <summary>
        /// This is a non-nullable DateTime, so an unset deposit date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        [DataMember]
        public DateTime FechaDeposito
        {
            get { return _fechaDeposito; }
            set { _fechaDeposito = value; }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        [DataMember]
        public IList<DepositoCXCDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
