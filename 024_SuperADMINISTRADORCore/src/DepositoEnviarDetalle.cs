/*
 * Describes one line of a DepositoEnviar: the bank, concept, amount and type of one part of the
 * deposit, plus a link back to the deposit that owns it.
 */
using SuperADMINISTRADOR.Core;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class DepositoEnviarDetalle
    {
        #region [ Variables ]
        private int _id;
        private Banco _banco;
        private string _concepto;
        private decimal _importe;
        private int _tipo;
        /// <summary>
        /// Back-reference to the parent deposit. Nothing here sets it when a line is added to the
        /// parent's Detalle, so the caller must keep both sides consistent.
        /// </summary>
        private DepositoEnviar _depositoEnviar;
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
        public Banco Banco
        {
            get
            {
                return _banco;
            }
            set
            {
                _banco = value;
            }
        }

        [DataMember]
        public string Concepto
        {
            get
            {
                return _concepto;
            }
            set
            {
                _concepto = value;
            }
        }

        [DataMember]
        public decimal Importe
        {
            get
            {
                return _importe;
            }
            set
            {
                _importe = value;
            }
        }

        [DataMember]
        public int Tipo
        {
            get
            {
                return _tipo;
            }
            set
            {
                _tipo = value;
            }
        }

        /// <summary>
        /// Read-only shortcut into Banco. If Banco is still null the getter throws
        /// NullReferenceException, and because it has no DataMember it is never serialized.
        /// </summary>
        public string BancoNombre
        {
            get
            {
                return this.Banco.Nombre;
            }
        }

        /// <summary>
        /// Not a DataMember, so the contract carries no cycle from line to deposit and back to its
        /// lines; after deserialization this is null.
        /// </summary>
        public DepositoEnviar DepositoEnviar
        {
            get
            {
                return _depositoEnviar;
            }
            set
            {
                _depositoEnviar = value;
            }
        }

        #endregion [ Metodos ]
    }
}
