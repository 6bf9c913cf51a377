/*
 * Holds one detail row of a CapturaPoliza for data-contract serialization: account and cost
 * center, the ImporteCargo and ImporteAbono amounts, earlier account, cost center and amount
 * values kept beside the current ones, and cheque and CapturasSAT data. The CapturaPoliza back
 * reference carries no DataMember, so it is not serialized. The month, cheque folio and rendered
 * poliza and date properties all read from that reference and return 0 or an empty string while it
 * is null. Assign CapturaPoliza before reading them, and before serializing, since the serializer
 * calls their getters to obtain the values it writes.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CapturaPolizaDetalle
    {
        /// <summary>
        /// Makes CapturasSAT non-null on a freshly constructed row; the check is always true here
        /// because the backing field starts null. DataContractSerializer does not run constructors
        /// when deserializing, so a deserialized row has a CapturasSAT only if the payload contains
        /// one.
        /// </summary>
        public CapturaPolizaDetalle()
        {
            if (this.CapturasSAT == null)
            {
                this.CapturasSAT = new CapturasSAT();
            }
        }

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

        private String _referenciaConciliacion;
        [DataMember()]
        public String ReferenciaConciliacion
        {
            get
            {
                return _referenciaConciliacion;
            }
            set
            {
                _referenciaConciliacion = value;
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

        private CapturaPolizaDetalleRecuperacionIVA _recuperacionIVA;
        [DataMember()]
        public CapturaPolizaDetalleRecuperacionIVA RecuperacionIVA
        {
            get
            {
                return _recuperacionIVA;
            }
            set
            {
                _recuperacionIVA = value;
            }
        }

        private CarteraContabilidadCXP _carteraCXP;
        [DataMember()]
        public CarteraContabilidadCXP CarteraCXP
        {
            get
            {
                return _carteraCXP;
            }
            set
            {
                _carteraCXP = value;
            }
        }

        /// <summary>
        /// Stored apart from CuentaContable; nothing in this class copies the current account's id
        /// into it, so callers set it themselves when the account changes.
        /// </summary>
        private int _idCuentaContableAnterior;
        [DataMember()]
        public int IdCuentaContableAnterior
        {
            get
            {
                return _idCuentaContableAnterior;
            }
            set
            {
                _idCuentaContableAnterior = value;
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

        /// <summary>
        /// Same as IdCuentaContableAnterior but for CentroCosto: it is not updated when CentroCosto
        /// is replaced.
        /// </summary>
        private int _idCentroCostoAnterior;
        [DataMember()]
        public int IdCentroCostoAnterior
        {
            get
            {
                return _idCentroCostoAnterior;
            }
            set
            {
                _idCentroCostoAnterior = value;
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

        private CapturaPoliza _capturaPoliza;
        /// <summary>
        /// Has no DataMember, so the serializer neither writes nor reads it and does not follow the
        /// link from the row back up to its parent. After deserialization it is null until
        /// reassigned, and every derived property below that reads it then returns its empty value.
        /// </summary>
        public CapturaPoliza CapturaPoliza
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
        /// Unlike CapturaPoliza, this second CapturaPoliza reference is part of the data contract
        /// and is serialized with the row.
        /// </summary>
        private CapturaPoliza _capturaPolizaCliente;
        [DataMember()]
        public CapturaPoliza CapturaPolizaCliente
        {
            get
            {
                return _capturaPolizaCliente;
            }
            set
            {
                _capturaPolizaCliente = value;
            }
        }


        /// <summary>
        /// Kept beside ImporteCargo and ImporteAbono, and not touched by their setters, so both the
        /// earlier and the current amounts have to be assigned explicitly.
        /// </summary>
        private Decimal _importeCargoAnterior;
        [DataMember()]
        public Decimal ImporteCargoAnterior
        {
            get
            {
                return _importeCargoAnterior;
            }
            set
            {
                _importeCargoAnterior = value;
            }
        }

        private Decimal _importeAbonoAnterior;
        [DataMember()]
        public Decimal ImporteAbonoAnterior
        {
            get
            {
                return _importeAbonoAnterior;
            }
            set
            {
                _importeAbonoAnterior = value;
            }
        }








        /// <summary>
        /// An integer key held independently of the CapturaPoliza object; setting one does not
        /// update the other.
        /// </summary>
        private int _idCapturaPoliza;
        [DataMember()]
        public int IdCapturaPoliza
        {
            get
            {
                return _idCapturaPoliza;
            }
            set
            {
                _idCapturaPoliza = value;
            }
        }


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
        /// Stored month value, independent of MesPoliza, which is derived from the parent's Fecha.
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




        /// <summary>
        /// Returns the month, 1 to 12, of CapturaPoliza.Fecha, or 0 when there is no parent; the
        /// setter discards whatever is assigned.
        /// </summary>
        public Int32  MesPoliza
        {
            get
            {
                int mesDePoliza=0;
                if (this.CapturaPoliza != null)
                {
                    mesDePoliza = this.CapturaPoliza.Fecha.Month;
                }
                return mesDePoliza;
            }
            set
            {

            }
        }

        /// <summary>
        /// Gets the name from ObtenerMesNombre for the parent's Fecha month, or an empty string
        /// with no parent; assignments are ignored.
        /// </summary>
        public String MesPolizaNombre
        {
            get
            {
                string mesNombre = "";
                if (this.CapturaPoliza != null)
                {
                    mesNombre = VelleLio.Base.Utils.Tools.ObtenerMesNombre(this.CapturaPoliza.Fecha.Month,true);
                }
                return mesNombre;
            }
            set
            {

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
        /// Returns ImporteAbono whenever it is nonzero and ImporteCargo otherwise. Cargo 150 with
        /// Abono 0 gives 150; Cargo 150 with Abono 20 gives 20 and the cargo is not reflected; a
        /// negative Abono such as -5 is nonzero and is returned as -5. It is read-only and not a
        /// DataMember, so it is recomputed on each side.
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

        /// <summary>
        /// Stored id that FolioCheque does not use; the folio is read from the parent's
        /// NumeroCheque instead.
        /// </summary>
        private int _idCheque;

        [DataMember()]
        public int IdCheque
        {
            get
            {
                return _idCheque;
            }
            set
            {
                _idCheque = value;
            }
        }
        

        /// <summary>
        /// The empty setter gives the serializer the set accessor a data member property needs. On
        /// deserialization the incoming folio is discarded, and the getter recomputes from
        /// CapturaPoliza, which is null on a freshly deserialized row, so it reads 0.
        /// </summary>
        [DataMember()]
        public Int64 FolioCheque
        {
            get
            {
                Int64 folio = 0;
                if (this.CapturaPoliza != null)
                {
                    folio = this.CapturaPoliza.NumeroCheque;
                }
                return folio;
            }
            set { }
        }

        private CapturasSAT _capturasSAT;
        [DataMember()]
        public CapturasSAT CapturasSAT
        {
            get
            {
                return _capturasSAT;
            }
            set
            {
                _capturasSAT = value;
            }
        }

        /// <summary>
        /// Concatenates the parent's TipoPoliza.Clave and its Clave with no separator, so if
        /// TipoPoliza.Clave is "D" and Clave is 15 the result is "D15". Both CapturaPoliza and
        /// TipoPoliza must be non-null or the result is empty; deserialized values are dropped by
        /// the empty setter, as with FolioCheque.
        /// </summary>
        [DataMember()]
        public string PolizaRender
        {
            get {
                string poliza="";
                if (this.CapturaPoliza != null &&
                    this.CapturaPoliza.TipoPoliza != null)
                {
                    poliza = this.CapturaPoliza.TipoPoliza.Clave + this.CapturaPoliza.Clave.ToString();
                }
                
                return poliza; }
            set { }
        }

        /// <summary>
        /// Formats the parent's Fecha as two-digit day, two-digit month and four-digit year.
        /// Because no culture is passed, each "/" in the pattern becomes the current culture's date
        /// separator. Empty when there is no parent, and incoming values are discarded.
        /// </summary>
        [DataMember()]
        public string PolizaFechaRender
        {
            get
            {
                string polizaFecha = "";
                if (this.CapturaPoliza != null)
                {
                    polizaFecha = this.CapturaPoliza.Fecha.ToString("dd/MM/yyyy");
                }

                return polizaFecha;
            }
            set { }
        }

        /// <summary>
        /// A stored key string, not derived from CuentaContable. It and CentroCostoClave must be
        /// set by callers and can differ from the objects they sit beside.
        /// </summary>
        private string _cuentaContableClave;
        [DataMember()]
        public string CuentaContableClave
        {
            get
            {
                return _cuentaContableClave;
            }
            set
            {
                _cuentaContableClave=value;
            }
        }

        private string _centroCostoClave;
        [DataMember()]
        public string CentroCostoClave
        {
            get { return _centroCostoClave; }
            set { _centroCostoClave=value; }
        }

    }
}
