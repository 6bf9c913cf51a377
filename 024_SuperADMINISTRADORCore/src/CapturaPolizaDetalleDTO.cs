/*
 * Carries a detail row of a CapturaPolizaDTO through data-contract serialization: account, cost
 * center, order, concepto, cargo and abono amounts, a nullable cancellation date, a month and an
 * Agrupar flag. The CapturaPolizaDTO back reference is not a DataMember, so only the row's own
 * values travel. Importe is computed on read from the two amounts and is not serialized, so each
 * side derives it again from what it received.
 */
using System;
using System.Runtime.Serialization;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CapturaPolizaDetalleDTO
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
        /// Skipped by the serializer, so it is null after deserialization until a caller links the
        /// row to its parent again.
        /// </summary>
        private CapturaPolizaDTO _capturaPoliza;
        public CapturaPolizaDTO CapturaPoliza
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



        /// <summary>
        /// Nullable and null by default; DataContractSerializer writes an unset value as nil, so an
        /// absent date comes back as null after a round trip instead of becoming DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaCancelacion=null;
        [DataMember()]
        public DateTime? FechaCancelacion
        {
            get
            {
                return _fechaCancelacion;
            }
            set
            {
                _fechaCancelacion = value;
            }
        }


        /// <summary>
        /// Stored as given; no parent date is read to fill it, unlike MesPoliza on
        /// CapturaPolizaDetalle.
        /// </summary>
        private Int32 _mes;
        [DataMember()]
        public Int32 Mes
        {
            get
            {
                return _mes;
            }
            set
            {
                _mes = value;
            }
        }




        private Boolean _agrupar;
        [DataMember()]
        public bool Agrupar
        {
            get
            {
                return _agrupar;
            }
            set
            {
                _agrupar = value;
            }
        }


        /// <summary>
        /// Same rule as CapturaPolizaDetalle.Importe: ImporteAbono if it is nonzero, else
        /// ImporteCargo. Cargo 0 with Abono 75 gives 75, and Cargo 40 with Abono 0 gives 40.
        /// </summary>
        public decimal Importe
        {
            get
            {
                if (this.ImporteAbono != 0)
                {
                    return this.ImporteAbono;
                }
                else
                {
                    return this.ImporteCargo;
                }
            }
        }

    }
}
