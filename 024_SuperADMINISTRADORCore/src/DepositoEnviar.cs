/*
 * Holds one deposit as a data contract: its company, branch, date, collector, status, comments and
 * the list of DepositoEnviarDetalle lines that make it up. Only members marked DataMember go
 * through DataContractSerializer, so Clave and Nombre stay in the local process and arrive at
 * their default values on the receiving side. Each detail line points back here through its own
 * DepositoEnviar property, and that property is left out of the line's contract. Serializing a
 * deposit therefore walks down into Detalle but never back up.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class DepositoEnviar
    {
        #region [ Variables ]

        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal; 
        private int _clave;
        private string _nombre;
        private DateTime _fecha;
        private UsuarioDTO _cobrador;
        private int _estado;
        private string _comentarios;
        /// <summary>
        /// Null until assigned; the class creates no list, so callers must set Detalle before they
        /// add lines to it.
        /// </summary>
        private IList<DepositoEnviarDetalle> _detalle;


        #endregion [ Variables ]

        #region [ Metodos ]

        [DataMember]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
            }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
            }
        }

        /// <summary>
        /// Has no DataMember, so after a round trip through DataContractSerializer this reads 0.
        /// </summary>
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }

        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }

        [DataMember]
        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
            }
        }

        [DataMember]
        public UsuarioDTO Cobrador
        {
            get
            {
                return _cobrador;
            }
            set
            {
                _cobrador = value;
            }
        }

        /// <summary>
        /// The status is kept as a bare int, and nothing in this class limits its range.
        /// </summary>
        [DataMember]
        public int Estado
        {
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }

        [DataMember]
        public string Comentarios
        {
            get
            {
                return _comentarios;
            }
            set
            {
                _comentarios = value;
            }
        }

        [DataMember]
        public IList<DepositoEnviarDetalle> Detalle
        {
            get
            {
                return _detalle;
            }
            set
            {
                _detalle = value;
            }
        }

        #endregion [ Metodos ]

    }
}
