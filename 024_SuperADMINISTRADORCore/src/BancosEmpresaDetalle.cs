/*
 * Describes one bank balance entry for a company and branch, grouped by the concept keyed as
 * ClaveConceptoIET and by currency, with a total Saldo and a Detalle collection of per-account
 * lines. The properties are plain get/set over private fields, with no validation and no derived
 * values. Every member except BancoEmpresa carries DataMember, so a serialized copy keeps the
 * keys, names, balance and details but drops the linked BancosEmpresa object.
 */
using System;
using System.Runtime.Serialization;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BancosEmpresaDetalle 
    {
        #region Declaracion de variables miembro

        private String _nombreEmpresa;
         private Int32 _idSucursal;
         private Int32 _claveSucursal;
         private String _nombreSucursal;
         private Int32 _claveConceptoIET;
         private String _NombreConceptoIET;
         private Int32 _idMoneda;
        private Int32 _claveMoneda;
        private String _nombreMoneda;
        private decimal _saldo;
        /// <summary>
        /// This reference is not written by DataContractSerializer because its property has no
        /// DataMember, so it is null after deserialization.
        /// </summary>
        private BancosEmpresa _bancoEmpresa;
        private int _claveEmpresa;
        /// <summary>
        /// This starts null because no constructor creates it, so code that adds account lines must
        /// first assign a ListaBancosEmpresaCuentaDetalle.
        /// </summary>
        private ListaBancosEmpresaCuentaDetalle _detalle;

        #endregion

        #region Propiedades

        /// <summary>
        /// This property is left out of the data contract, so it is only available to code holding
        /// the original in-memory instance.
        /// </summary>
        public BancosEmpresa BancoEmpresa
        {
            get
            {
                return _bancoEmpresa;
            }

            set
            {
                _bancoEmpresa = value;
            }
        }
        /// <summary>
        /// The company key is kept alongside NombreEmpresa. The two are set independently, and
        /// nothing here keeps them in step.
        /// </summary>
        [DataMember]
        public Int32 ClaveEmpresa
        {
            get
            {
                return _claveEmpresa;
            }

            set
            {
                _claveEmpresa = value;
            }
        }

        [DataMember]
        public String NombreEmpresa
        {
            get
            {
                return _nombreEmpresa;
            }

            set
            {
                _nombreEmpresa = value;
            }
        }

            [DataMember]
            public int IdSucursal
            {
                get
                {
                    return _idSucursal;
                }

                set
                {
                    _idSucursal = value;
                }
            }
            [DataMember]
            public int ClaveSucursal
            {
                get
                {
                    return _claveSucursal;
                }

                set
                {
                    _claveSucursal = value;
                }
            }
            [DataMember]
            public string NombreSucursal
            {
                get
                {
                    return _nombreSucursal;
                }

                set
                {
                    _nombreSucursal = value;
                }
            }
            [DataMember]
            public int ClaveConceptoIET
            {
                get
                {
                    return _claveConceptoIET;
                }

                set
                {
                    _claveConceptoIET = value;
                }
            }

        [DataMember]
        public string NombreConceptoIET
        {
            get
            {
                return _NombreConceptoIET;
            }

            set
            {
                _NombreConceptoIET = value;
            }
        }
            [DataMember]
            public int IdMoneda
            {
                get
                {
                    return _idMoneda;
                }

                set
                {
                    _idMoneda = value;
                }
            }
            [DataMember]
            public Int32 ClaveMoneda
            {
                get
                {
                    return _claveMoneda;
                }

                set
                {
                    _claveMoneda = value;
                }
            }

            [DataMember]
            public String NombreMoneda
            {
                get
                {
                    return _nombreMoneda;
                }

                set
                {
                    _nombreMoneda = value;
                }
            }

            /// <summary>
            /// Nothing here recomputes this total from the Detalle lines. For example, adding
            /// account lines of 100 and 250 leaves Saldo at its default of 0 until a caller assigns
            /// 350 or another value.
            /// </summary>
            [DataMember]
            public Decimal Saldo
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
        public ListaBancosEmpresaCuentaDetalle Detalle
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
        #endregion

    }
}
