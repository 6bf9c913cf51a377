/*
 * Holds one detail row of an auxiliary movement listing: identifiers, document data, balances,
 * charges and credits, and overdue and not-yet-due amounts. Each value sits in a private field
 * behind a property. Every setter stores the value and, except for Cliente and ClienteClave,
 * passes the property name to RaisePropertyChange from PropertyChange. The get-only Render
 * properties are computed from the fields on every read; they give zero-padded codes, money
 * strings, and DocumentoAfecta blanked when it holds "0". No member validates a value or derives
 * one amount from another, so SaldoActual is not computed from SaldoAnterior, Cargos and Abonos,
 * and callers must set each figure. ListaMovimientoAuxiliarDetalle is an ObservableCollection of
 * these rows.
 */
using System;
using System.ServiceModel;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientoAuxiliarDetalle : PropertyChange
    {
        #region Atributos
        /// <summary>
        /// Until a setter runs, the backing fields keep C# defaults: 0 for the numeric fields,
        /// false for _agregar, null for every string and DateTime.MinValue for _fecha. Nothing here
        /// treats those defaults as "not set".
        /// </summary>
        private bool _agregar;
        private int _cliente;
        private int _clienteClave;
        private int _empresa;
        private int _sucursal;
        private int _cuenta;
        private string _poliza;
        private DateTime _fecha;
        private int _concepto;
        private string _documento;
        private string _documentoAfecta;
        private decimal _saldoAnterior;
        private decimal _cargos;
        private decimal _abonos;
        private decimal _saldoActual;
        private string _nombreMes;
        private int _id;
        private Decimal _importeAbono;
        private decimal _importeMovimiento;
        private decimal _vencido;
        private decimal _porVencer;
        private string _vencidoDiasPagos;
        private string _porVencerDiasPagos;
        private long _docuNumero;
        private string _docuSerie;
        private int _idCuentaCxc;
        private int _idPoliza;
        private int _idConceptoCargoAbono;
        private long _idMovimientoDetalle;
        private string _facturaProveedor;
        private string _nombreCliente;
        private string _formaPago;
        #endregion Atributos

        #region Propiedades
        public int Id
        {
            get { return _id; }
            set
            {
                // The setter stores the value unconditionally and then passes the name, even when
                // the new value equals the old one. The other notifying setters in this class
                // follow the same store-then-raise order.
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set
            {
                _facturaProveedor = value;
                RaisePropertyChange("FacturaProveedor");
            }
        }

        public bool Agregar
        {
            get { return _agregar; }
            set
            {
                _agregar = value;
                RaisePropertyChange("Agregar");
            }
        }
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set
            {
                _nombreCliente = value;
                RaisePropertyChange("NombreCliente");
            }
           
        }

        public int Cliente
        {
            get { return _cliente; }
            set
            {
                // Unlike the neighbouring setters, this one does not call RaisePropertyChange, so
                // changing Cliente produces no "Cliente" call.
                _cliente = value;
                
            }
        }
        public int ClienteClave
        {
            get { return _clienteClave; }
            set
            {
                // As with Cliente, ClienteClave is stored without a RaisePropertyChange call.
                _clienteClave = value;

            }
        }
        public string DocuSerie
        {
            get { return _docuSerie; }
            set
            {
                _docuSerie = value;
                RaisePropertyChange("DocuSerie");
            }
        }
        public long DocuNumero
        {
            get { return _docuNumero; }
            set
            {
                _docuNumero = value;
                RaisePropertyChange("DocuNumero");
            }
        }
        public int Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string EmpresaRender
        {
            // The "000" custom format pads to at least three digits: 7 gives "007", 45 gives
            // "045", 1234 stays "1234", and -5 gives "-005". The value is computed on every read,
            // and the Empresa setter passes only "Empresa", never "EmpresaRender", to
            // RaisePropertyChange.
            get { return _empresa.ToString("000"); }
        }

        public int Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        public string SucursalRender
        {
            // Sucursal gets the same three-digit padding: 3 gives "003".
            get { return _sucursal.ToString("000"); }

        }

        public int Cuenta
        {
            get { return _cuenta; }
            set
            {
                _cuenta = value;
                RaisePropertyChange("Cuenta");
            }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public int Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }
        public string ConceptoRender
        {
            // Concepto is padded to four digits: 12 gives "0012", while 12345 keeps all five
            // digits.
            get { return _concepto.ToString("0000"); }
        }

        public string Documento
        {
            get { return _documento; }
            set
            {
                _documento = value;
                RaisePropertyChange("Documento");
            }
        }

        public string DocumentoAfecta
        {
            get { return _documentoAfecta; }
            set
            {
                _documentoAfecta = value;
                RaisePropertyChange("DocumentoAfecta");
            }
        }

        public string DocumentoAfectaRender
        {
            get {
                // Only the exact string "0" is blanked. "00", " 0" and null pass through
                // unchanged, so a null DocumentoAfecta yields null, not "".
                if (_documentoAfecta == "0")
                    return "";
                else
                return _documentoAfecta;
             }
        }

        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set
            {
                _saldoAnterior = value;
                RaisePropertyChange("SaldoAnterior");
            }
        }

        public decimal Cargos
        {
            get { return _cargos; }
            set
            {
                _cargos = value;
                RaisePropertyChange("Cargos");
            }
        }

        public decimal Abonos
        {
            get { return _abonos; }
            set
            {
                _abonos = value;
                RaisePropertyChange("Abonos");
            }
        }

        public decimal SaldoActual
        {
            get { return _saldoActual; }
            set
            {
                _saldoActual = value;
                RaisePropertyChange("SaldoActual");
            }
        }

        public string Poliza
        {
            get { return _poliza; }
            set
            {
                _poliza = value;
                RaisePropertyChange("Poliza");
            }
        }

		public decimal ImporteMovimiento
        {
            get { return _importeMovimiento; }
            set
            {
                _importeMovimiento = value;
                RaisePropertyChange("ImporteMovimiento");
            }
        }

        public string ImporteMovimientoRender
        {
            // "#,##0.00" groups thousands and always shows two decimals, using the current
            // culture's separators. Under an en-US culture, 1234.5 gives "1,234.50", -1234.5 gives
            // "-1,234.50" and 0 gives "0.00".
            get { return this.ImporteMovimiento.ToString("#,##0.00"); } 

        }

        public decimal Vencido
        {
            get { return _vencido; }
            set
            {
                _vencido = value;
                RaisePropertyChange("Vencido");
            }
        }
        public string VencidoRender
        {
            // Vencido uses the same money format. Nothing here ties Vencido or PorVencer to
            // SaldoActual or any other amount.
            get { return this.Vencido.ToString("#,##0.00"); }
        }

        public decimal PorVencer
        {
            get { return _porVencer; }
            set
            {
                _porVencer = value;
                RaisePropertyChange("PorVencer");
            }
        }
        public string PorVencerRender
        {
            get { return this.PorVencer.ToString("#,##0.00"); }
        }
        public string VencidoDiasPagos
        {
            get { return _vencidoDiasPagos; }
            set
            {
                _vencidoDiasPagos = value;
                RaisePropertyChange("VencidoDiasPagos");
            }
        }

        public string PorVencerDiasPagos
        {
            get { return _porVencerDiasPagos; }
            set
            {
                _porVencerDiasPagos = value;
                RaisePropertyChange("PorVencerDiasPagos");
            }
        }
        public string NombreMes {
            get { return _nombreMes; }
            set
            {
                _nombreMes = value;   
                RaisePropertyChange("NombreMes");
            }
        }
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set
            {
                _importeAbono = value;
                RaisePropertyChange("ImporteAbono");
            }
        }
        public string ImporteAbonoRender
        {
            // ImporteAbono is a field separate from Abonos and ImporteMovimiento, and no member
            // keeps the three in step.
            get { return this.ImporteAbono.ToString("#,##0.00"); }
        }


        public int IdCuentaCxc
        {
            get { return _idCuentaCxc; }
            set
            {
                _idCuentaCxc = value;
                RaisePropertyChange("IdCuentaCxc");
            }
        }

        public string FormaPago
        {
            get { return _formaPago; }
            set
            {
                _formaPago = value;
                RaisePropertyChange("FormaPago");
            }
        }

        public int IdPoliza
        {
            get { return _idPoliza; }
            set
            {
                _idPoliza = value;
                RaisePropertyChange("IdPoliza");
            }
        }

        public int IdConceptoCargoAbono
        {
            get { return _idConceptoCargoAbono; }
            set
            {
                _idConceptoCargoAbono = value;
                RaisePropertyChange("IdConceptoCargoAbono");
            }
        }
        public long IdMovimientoDetalle
        {
            get { return _idMovimientoDetalle; }
            set
            {
                _idMovimientoDetalle= value;
                RaisePropertyChange("IdMovimientoDetalle");
            }
        }

        #endregion Propiedades

        public MovimientoAuxiliarDetalle() { }

        public MovimientoAuxiliarDetalle(int id)
        {
            // Assigning through the property rather than the field means RaisePropertyChange("Id")
            // is called while the object is still being constructed.
            this.Id = id;
        }

    }

    #region Lista
    /// <summary>
    /// Adds only a named type over ObservableCollection. Adding, removing or replacing rows raises
    /// CollectionChanged, but editing a row's properties does not.
    /// </summary>
    public class ListaMovimientoAuxiliarDetalle : System.Collections.ObjectModel.ObservableCollection<MovimientoAuxiliarDetalle>
    {
        #region Constructores
        public ListaMovimientoAuxiliarDetalle() : base() { }
        #endregion Constructores
    }

	#endregion Lista
    
}
