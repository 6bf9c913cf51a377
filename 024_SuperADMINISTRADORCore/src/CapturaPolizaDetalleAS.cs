/*
 * Carries one detail row of a CapturaPolizaAS through data-contract serialization: order,
 * concepto, account, cost center, cargo and abono amounts, and a Moneda with a TipoCambio. Every
 * member except the CapturaPoliza back reference is a DataMember, so a serialized row holds its
 * own values but not its parent. No amount is converted or derived here; the class only stores
 * what it is given.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CapturaPolizaDetalleAS
    {
        private Int64 _id;
        [DataMember()]
        public Int64 Id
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

        private Int32 _orden;
        [DataMember()]
        public Int32 Orden
        {
            get
            {
                return _orden;
            }
            set
            {
                _orden = value;
            }
        }


        private String _concepto;
        [DataMember()]
        public String Concepto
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

        private CuentaContable _cuentaContable;
        [DataMember()]
        public CuentaContable CuentaContable
        {
            get
            {
                return _cuentaContable;
            }
            set
            {
                _cuentaContable = value;
            }
        }

        private CentroCosto _centroCosto;
        [DataMember()]
        public CentroCosto CentroCosto
        {
            get
            {
                return _centroCosto;
            }
            set
            {
                _centroCosto = value;
            }
        }


        private Decimal _importeCargo;
        [DataMember()]
        public Decimal ImporteCargo
        {
            get
            {
                return _importeCargo;
            }
            set
            {
                _importeCargo = value;
            }
        }

        private Decimal _importeAbono;
        [DataMember()]
        public Decimal ImporteAbono
        {
            get
            {
                return _importeAbono;
            }
            set
            {
                _importeAbono = value;
            }
        }

        

        /// <summary>
        /// Without DataMember the serializer skips this link and does not walk from the row back to
        /// its parent; a deserialized row has it null until a caller reassigns it.
        /// </summary>
        private CapturaPolizaAS _capturaPoliza;
        public CapturaPolizaAS CapturaPoliza
        {
            get
            {
                return _capturaPoliza;
            }
            set
            {
                _capturaPoliza = value;
            }
        }

        private Moneda _moneda;
        [DataMember()]
        public Moneda Moneda
        {
            get
            {
                return _moneda;
            }
            set
            {
                _moneda = value;
            }
        }

        /// <summary>
        /// Stored next to Moneda, but nothing in this class multiplies ImporteCargo or ImporteAbono
        /// by it, so the amounts stay in whatever currency they were assigned in; an unset rate
        /// stays 0.
        /// </summary>
        private Decimal _tipoCambio;
        [DataMember()]
        public Decimal TipoCambio
        {
            get
            {
                return _tipoCambio;
            }
            set
            {
                _tipoCambio = value;
            }
        }
                
	
    }
}
