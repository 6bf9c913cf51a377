/*
 * Carries one account line of a company's bank balance breakdown: the account id and key, a name,
 * the company key and name, and a balance. The class is marked as a data contract and every
 * property is tagged DataMember, so each one goes through DataContractSerializer. Instances are
 * grouped in ListaBancosEmpresaCuentaDetalle, which BancosEmpresaDetalle exposes as its Detalle.
 */
using System;
using VelleLio.Infraestructure;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Member names serve as the serialized element names, so renaming a property changes the
    /// serialized form unless a Name is given on the attribute.
    /// </summary>
    [DataContract]
    public class BancosEmpresaCuentaDetalle
    {
        #region Declaracion de variables miembro
        private String _nombre;
        private decimal _saldo;
        private int _empresaClave;
        private string _empresaNombre;
        private int _cuentaId;
        private string _cuentaClave; 
        #endregion

        #region Constructor
        public BancosEmpresaCuentaDetalle() { }
        #endregion

        #region Propiedades
        [DataMember]
        public String Nombre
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
        /// <summary>
        /// The value is stored as given. A new instance holds 0, and nothing here sums it or checks
        /// it against other lines.
        /// </summary>
        [DataMember]
        public decimal Saldo
        {
            get
            {
                return _saldo;
            }

            set
            {
                _saldo = value;
            }
        }
        [DataMember]
        public Int32 EmpresaClave
        {
            get
            {
                return _empresaClave;
            }

            set
            {
                _empresaClave = value;
            }
        }
        [DataMember]
        public String EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }

            set
            {
                _empresaNombre = value;
            }
        }
        [DataMember]
        public Int32 CuentaId
        {
            get
            {
                return _cuentaId;
            }

            set
            {
                _cuentaId = value;
            }
        }
        [DataMember]
        public String CuentaClave
        {
            get
            {
                return _cuentaClave;
            }

            set
            {
                _cuentaClave = value;
            }
        }
        #endregion
    }
}
