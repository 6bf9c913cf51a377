/*
 * Carries a detail row of a CapturaPolizaRA through data-contract serialization, using
 * CuentaContableRA and CentroCostoRA where the other detail classes use CuentaContable and
 * CentroCosto. It stores order, concepto and separate cargo and abono amounts, with no derived
 * Importe. The back reference to CapturaPolizaRA is left out of the contract, so a serialized row
 * carries only its own values.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CapturaPolizaDetalleRA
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


        private CuentaContableRA _cuentaContable;
        [DataMember()]
        public CuentaContableRA CuentaContable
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


        private CentroCostoRA _centroCosto;
        [DataMember()]
        public CentroCostoRA CentroCosto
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
        /// Not a DataMember, so the serializer does not follow it back to the parent; after
        /// deserialization it is null until reassigned.
        /// </summary>
        private CapturaPolizaRA _capturaPoliza;
        public CapturaPolizaRA CapturaPoliza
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
    }
}
