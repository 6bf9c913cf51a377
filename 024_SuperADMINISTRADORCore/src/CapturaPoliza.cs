/*
 * Holds a header record and its list of CapturaPolizaDetalle lines as a serializable data
 * contract, with Empresa, Sucursal, TipoPoliza, Clave, Fecha, Concepto, Estado, TipoCambio and
 * several flags and linked ids. Most properties are plain pass-throughs to private fields marked
 * DataMember, so they travel through DataContractSerializer. SumaCargos and SumaAbonos are not
 * stored: they total the detail lines' ImporteCargo and ImporteAbono each time they are read. The
 * constructor sets InformacionGenerica and EstadoAnterior, but only for objects created in code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Under DataContract only members marked DataMember are serialized. TotalImporte, SumaCargos,
    /// SumaAbonos and ImprimirDatosDIOT are left out and come back at their defaults, but the two
    /// sums are recomputed from the serialized detail lines on read.
    /// </summary>
    [DataContract]
    public class CapturaPoliza
    {
        private bool _esGenPol;
        [DataMember]
        public bool ActualizarBitacora { get; set; }
        [DataMember]
        public bool EsGenPol
        {
            get { return _esGenPol; }
            // The setter stores the value with no check or side effect, so it behaves like the
            // auto-property above it.
            set
            {
                _esGenPol = value;
            }
        }
        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        private string _beneficiario;
        [DataMember]
        public string Beneficiario
        {
            get { return _beneficiario; }
            set { _beneficiario = value; }
        }

        private bool _abonoEnCuenta;
        [DataMember]
        public bool AbonoEnCuenta
        {
            get { return _abonoEnCuenta; }
            set { _abonoEnCuenta = value; }
        }

        private EmpresaDTO _empresa;
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        private SucursalDTO _sucursal;
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        /// <summary>
        /// Null on a newly constructed instance, since the constructor does not create a list;
        /// SumaCargos and SumaAbonos return 0 in that case.
        /// </summary>
        private IList<CapturaPolizaDetalle> _capturaPolizaDetalle;
        [DataMember]
        public IList<CapturaPolizaDetalle> CapturaPolizaDetalle
        {
            get { return _capturaPolizaDetalle; }
            set { _capturaPolizaDetalle = value; }
        }

        private TipoPoliza _tipoPoliza;
        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        private int _clave;
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        /// <summary>
        /// Fecha is stored independently of Mes and of FechaAnio, FechaMes and FechaDia. Setting
        /// one does not update the others, so callers must keep them in step.
        /// </summary>
        private DateTime _fecha;
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        private bool _polizaModelo;
        [DataMember]
        public bool PolizaModelo
        {
            get { return _polizaModelo; }
            set { _polizaModelo = value; }
        }

        private int _mes;
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        private bool _noIETU;
        [DataMember]
        public bool NoIETU
        {
            get { return _noIETU; }
            set { _noIETU = value; }
        }
        private decimal _tipoCambio;
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        private string _concepto;
        [DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        private enumEstadoPoliza _estado;
        [DataMember]
        public enumEstadoPoliza Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        private enumEstadoPoliza _estadoAnterior;
        [DataMember]
        public enumEstadoPoliza EstadoAnterior
        {
            get { return _estadoAnterior; }
            set { _estadoAnterior = value; }
        }

        /// <summary>
        /// Has no DataMember, so it is not serialized and reads 0 after a round trip. It is also
        /// not derived from SumaCargos or SumaAbonos.
        /// </summary>
        private decimal _totalImporte;
        public decimal TotalImporte
        {
            get { return _totalImporte; }
            set { _totalImporte = value; }
        }
        private InformacionGenerica _informacionGenerica;
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        private int _totalPolizas;
        [DataMember]
        public int TotalPolizas
        {
            get { return _totalPolizas; }
            set { _totalPolizas = value; }
        }

        private int _idCheque;
        [DataMember]
        public int IdCheque
        {
            get { return _idCheque; }
            set { _idCheque = value; }
        }
        private int _tipoChequera;
        [DataMember]
        public int TipoChequera
        {
            get { return _tipoChequera; }
            set { _tipoChequera = value; }
        }
        private long _numeroCheque;
        [DataMember]
        public long NumeroCheque
        {
            get { return _numeroCheque; }
            set { _numeroCheque = value; }
        }

        /// <summary>
        /// Suma el total del cargo de los CapturaPolizaDetalle
        /// </summary>
        public decimal SumaCargos
        {
            get
            {
                // Example: detail lines with ImporteCargo 100.00 and 50.50 give 150.50. An empty
                // list gives 0 because Sum over no decimals returns 0, and a null list skips the
                // query and keeps the initial 0.
                decimal res = 0;
                if(CapturaPolizaDetalle != null)
                    res = CapturaPolizaDetalle.Select(f => f.ImporteCargo).Sum();
                return res; 
            }
            // The setter discards its value, so assigning SumaCargos has no effect and the next
            // read totals the detail lines again.
            set
            {
                
            }
        }

        /// <summary>
        /// Suma el total del abono de los CapturaPolizaDetalle
        /// </summary>
        public decimal SumaAbonos
        {
            get 
            {
                // Same pattern as SumaCargos over ImporteAbono: abonos of 30 and 70 give 100, and
                // a null or empty list gives 0; assignments to the setter below are discarded as
                // well.
                decimal res = 0;
                if (CapturaPolizaDetalle != null)
                    res =  CapturaPolizaDetalle.Select(f => f.ImporteAbono).Sum();
                return res;
            }
            set
            {

            }
        }

        private int _fechaAnio;
        [DataMember]
        public int FechaAnio
        {
            get { return _fechaAnio; }
            set { _fechaAnio = value; }
        }
        private int _fechaMes;
        [DataMember]
        public int FechaMes
        {
            get { return _fechaMes; }
            set { _fechaMes = value; }
        }
        private int _fechaDia;
        [DataMember]
        public int FechaDia
        {
            get { return _fechaDia; }
            set { _fechaDia = value; }
        }

        private long _idCompra;
        [DataMember]
        public long IdCompra
        {
            get { return _idCompra; }
            set { _idCompra = value; }
        }

        private int _idTransferenciaBancaria;
        [DataMember]
        public int IdTransferenciaBancaria
        {
            get { return _idTransferenciaBancaria; }
            set { _idTransferenciaBancaria = value; }
        }

        /// <summary>
        /// EmpresaClave, SucursalClave and TipoPolizaClave are stored apart from the Empresa,
        /// Sucursal and TipoPoliza objects. Nothing here derives one from the other, so they can
        /// disagree if only one is set.
        /// </summary>
        private int _empresaClave;
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        private int _sucursalClave;
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        private string _tipoPolizaClave;
        [DataMember]
        public string TipoPolizaClave
        {
            get { return _tipoPolizaClave; }
            set { _tipoPolizaClave = value; }
        }

        private bool _noImprimirCapturaSAT;
        [DataMember]
        public bool NoImprimirCapturaSAT
        {
            get { return _noImprimirCapturaSAT; }
            set { _noImprimirCapturaSAT = value; }
        }

        /// <summary>
        /// An auto-property without DataMember, so it is not serialized and is false on a
        /// deserialized instance.
        /// </summary>
        public bool ImprimirDatosDIOT { get; set; }

        /// <summary>
        /// Runs only when code creates the object. DataContractSerializer builds instances without
        /// calling constructors, so deserialized objects take InformacionGenerica and
        /// EstadoAnterior from the payload instead.
        /// </summary>
        public CapturaPoliza()
        {
            // The backing field is always null at this point, so the check always passes and a new
            // InformacionGenerica is created.
            if (InformacionGenerica == null)
            {
                InformacionGenerica = new InformacionGenerica();
            }
            EstadoAnterior = enumEstadoPoliza.Ninguno;
        }

       
    }
}
