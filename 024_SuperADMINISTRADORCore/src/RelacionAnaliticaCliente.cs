/*
 * Holds one row of a client relation: the row's own document (DocuSerie, DocuNumero), a second
 * document it refers to (DocuAfectaSerie, DocuAfectaNumero), charge and payment amounts, previous
 * and current balance, days, difference, month and dates. Rows carry both related objects
 * (Empresa, Sucursal, Cuenta, Cliente, Concepto) and plain key strings (EmpresaClave,
 * SucursalClave, CuentaClave, ClienteClave), and the class never fills one side from the other.
 * Agrupador builds a grouping key from the account and client key strings, while ClienteNombre
 * reads through the Cliente object. Every amount and balance is stored as given; nothing here
 * computes them.
 */
using System;
namespace SuperADMINISTRADOR.Core
{
    public class RelacionAnaliticaCliente
    {
        private decimal _importeFactura;

        /// <summary>
        /// Auto-property that starts false; no member of this class reads it.
        /// </summary>
        public bool Eliminar { get; set; }

        private bool _esSaldoAnterior;
        private int _dias;
        private decimal _diferencia;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _mes;
        private Nullable<System.DateTime> _fechaCancelacion;
        private ClienteDTO _cliente;
        private string _cargoAbono;
        private CuentaDeCuentaPorCobrar _cuenta;
        private decimal _saldoAnterior;
        private decimal _saldoActual;
        private string _docuSerie;
        private long _docuNumero;
        private string _docuAfectaSerie;
        private long _docuAfectaNumero;
        private decimal _importeCargo;
        private string _numeroGuia;
        private decimal _importeAbono;
        private string _empresaClave;
        private string _sucursalClave;
        private string _cuentaClave;
        private string _clienteClave;
        private ConceptoCargoAbonoCuentaPorCobrar _concepto;
        private string _formaPago;
        private Nullable<System.DateTime> _fechaEmision;
        private string _serieFolio;
        private int _tipoConcepto;
        private string _serieFolioOrigina;
        private string _serieFolioAfecta;

        /// <summary>
        /// Concatenates CuentaClave then ClienteClave with no separator: "10" and "25" give "1025".
        /// A null part counts as empty, so a null CuentaClave gives "25", and two null keys give
        /// "". Only the key strings are read, so rows whose Cuenta and Cliente objects are set but
        /// whose key strings are not all land under "".
        /// </summary>
        public string Agrupador
        {
            get
            {
                return (CuentaClave + ClienteClave);
            }

        }

        /// <summary>
        /// Stored on its own; nothing relates it to ImporteCargo, ImporteAbono or the balances.
        /// </summary>
        public decimal ImporteFactura
        {
            get
            {
                return this._importeFactura;
            }
            set
            {
                this._importeFactura = value;
            }
        }

        /// <summary>
        /// Kept as set; the class does not derive it from SaldoAnterior or any other amount.
        /// </summary>
        public bool EsSaldoAnterior
        {
            get
            {
                return this._esSaldoAnterior;
            }
            set
            {
                this._esSaldoAnterior = value;
            }
        }

        public int Dias
        {
            get
            {
                return this._dias;
            }
            set
            {
                this._dias = value;
            }
        }

        /// <summary>
        /// Not computed here; the row holds whatever value the caller assigned.
        /// </summary>
        public decimal Diferencia
        {
            get
            {
                return this._diferencia;
            }
            set
            {
                this._diferencia = value;
            }
        }

        public EmpresaDTO Empresa
        {
            get
            {
                return this._empresa;
            }
            set
            {
                this._empresa = value;
            }
        }

        public SucursalDTO Sucursal
        {
            get
            {
                return this._sucursal;
            }
            set
            {
                this._sucursal = value;
            }
        }

        /// <summary>
        /// Plain int with no range check, so values outside 1 to 12 are kept as given.
        /// </summary>
        public int Mes
        {
            get
            {
                return this._mes;
            }
            set
            {
                this._mes = value;
            }
        }

        /// <summary>
        /// Null until a date is assigned; no other property reads it.
        /// </summary>
        public Nullable<System.DateTime> FechaCancelacion
        {
            get
            {
                return this._fechaCancelacion;
            }
            set
            {
                this._fechaCancelacion = value;
            }
        }

        public ClienteDTO Cliente
        {
            get
            {
                return this._cliente;
            }
            set
            {
                this._cliente = value;
            }
        }

        /// <summary>
        /// Free text with no restriction on its values.
        /// </summary>
        public string CargoAbono
        {
            get
            {
                return this._cargoAbono;
            }
            set
            {
                this._cargoAbono = value;
            }
        }

        public CuentaDeCuentaPorCobrar Cuenta
        {
            get
            {
                return this._cuenta;
            }
            set
            {
                this._cuenta = value;
            }
        }

        public decimal SaldoAnterior
        {
            get
            {
                return this._saldoAnterior;
            }
            set
            {
                this._saldoAnterior = value;
            }
        }

        /// <summary>
        /// Stored as set; no property in this class computes it from SaldoAnterior, ImporteCargo or
        /// ImporteAbono.
        /// </summary>
        public decimal SaldoActual
        {
            get
            {
                return this._saldoActual;
            }
            set
            {
                this._saldoActual = value;
            }
        }

        /// <summary>
        /// Pairs with DocuNumero, a long; SerieFolio further down is a separate string that nothing
        /// here builds from these two.
        /// </summary>
        public string DocuSerie
        {
            get
            {
                return this._docuSerie;
            }
            set
            {
                this._docuSerie = value;
            }
        }

        public long DocuNumero
        {
            get
            {
                return this._docuNumero;
            }
            set
            {
                this._docuNumero = value;
            }
        }

        public string DocuAfectaSerie
        {
            get
            {
                return this._docuAfectaSerie;
            }
            set
            {
                this._docuAfectaSerie = value;
            }
        }

        public long DocuAfectaNumero
        {
            get
            {
                return this._docuAfectaNumero;
            }
            set
            {
                this._docuAfectaNumero = value;
            }
        }

        public decimal ImporteCargo
        {
            get
            {
                return this._importeCargo;
            }
            set
            {
                this._importeCargo = value;
            }
        }

        public string NumeroGuia
        {
            get
            {
                return this._numeroGuia;
            }
            set
            {
                this._numeroGuia = value;
            }
        }

        public decimal ImporteAbono
        {
            get
            {
                return this._importeAbono;
            }
            set
            {
                this._importeAbono = value;
            }
        }

        public string EmpresaClave
        {
            get
            {
                return this._empresaClave;
            }
            set
            {
                this._empresaClave = value;
            }
        }

        public string SucursalClave
        {
            get
            {
                return this._sucursalClave;
            }
            set
            {
                this._sucursalClave = value;
            }
        }

        /// <summary>
        /// Agrupador reads this key, so changing it moves the row to a different group.
        /// </summary>
        public string CuentaClave
        {
            get
            {
                return this._cuentaClave;
            }
            set
            {
                this._cuentaClave = value;
            }
        }

        /// <summary>
        /// Read-only and not backed by a field: it reads Cliente.Nombre on every access, so it
        /// throws NullReferenceException when Cliente is null even if ClienteClave is set.
        /// </summary>
        public string ClienteNombre
        {
            get
            {
                
                return this.Cliente.Nombre;
            }
            
        }
        public string ClienteClave
        {
            get
            {
                return this._clienteClave;
            }
            set
            {
                this._clienteClave = value;
            }
        }

        /// <summary>
        /// The Concepto object and TipoConcepto are independent; setting one does not change the
        /// other.
        /// </summary>
        public ConceptoCargoAbonoCuentaPorCobrar Concepto
        {
            get
            {
                return this._concepto;
            }
            set
            {
                this._concepto = value;
            }
        }

        public string FormaPago
        {
            get
            {
                return this._formaPago;
            }
            set
            {
                this._formaPago = value;
            }
        }

        /// <summary>
        /// Null until a date is assigned.
        /// </summary>
        public Nullable<System.DateTime> FechaEmision
        {
            get
            {
                return this._fechaEmision;
            }
            set
            {
                this._fechaEmision = value;
            }
        }

        /// <summary>
        /// Stored text, not formatted from DocuSerie and DocuNumero, unlike VentaBono.SerieFolio
        /// which joins its parts; SerieFolioOrigina and SerieFolioAfecta below are stored the same
        /// way.
        /// </summary>
        public string SerieFolio
        {
            get
            {
                return this._serieFolio;
            }
            set
            {
                this._serieFolio = value;
            }
        }

        /// <summary>
        /// Plain int with no validation; any value is kept.
        /// </summary>
        public int TipoConcepto
        {
            get
            {
                return this._tipoConcepto;
            }
            set
            {
                this._tipoConcepto = value;
            }
        }

        public string SerieFolioOrigina
        {
            get
            {
                return this._serieFolioOrigina;
            }
            set
            {
                this._serieFolioOrigina = value;
            }
        }

        public string SerieFolioAfecta
        {
            get
            {
                return this._serieFolioAfecta;
            }
            set
            {
                this._serieFolioAfecta = value;
            }
        }

        /// <summary>
        /// The credit notes applied to this document (ServiciosMovimientoCXC.ObtenerRelacionesAnaliticas
        /// lowers the document's balance by them); empty until they are loaded.
        /// </summary>
        public System.Collections.Generic.List<NotaCreditoRelacionada> NotasCreditoRelacionadas { get; set; } = new System.Collections.Generic.List<NotaCreditoRelacionada>();
    }
}
