/*
 * Holds one record of fourteen values for binding, including four nested objects (Banco,
 * CuentaBancaria, MetodoPagoIngreso and TerminalBancaria). The constructor creates these objects,
 * so none of them is null on a fresh instance. Most setters store their field and call
 * RaisePropertyChange from the PropertyChange base with the property name; the setters of
 * IdFacturaBuscada and FechaEmision only store.
 */
using System;
namespace SuperADMINISTRADOR.UI.Core
{
    public class DatosTerminal : PropertyChange
    {
        /// <summary>
        /// Separate from Id and IdFacturasustituye; nothing here links these three ids.
        /// </summary>
        private long _idFacturaBuscada;

        public DatosTerminal() {
            // Id is zero and Banco is null during construction, so both tests pass and the block
            // runs for each new instance. Assigning through the properties means
            // RaisePropertyChange is called four times before the caller receives the object.
            if (Id == 0 && this.Banco == null) { 
            this.Banco = new Banco();
            this.CuentaBancaria = new CuentaBancaria();
            Metodo = new MetodoPagoIngreso();
            Terminal = new TerminalBancaria();
            }
        }

        public long IdFacturaBuscada
        {
            get { return _idFacturaBuscada; }
            set { _idFacturaBuscada = value; }
        }

        #region
        private long id;
        private DateTime _fechaEmision;
        private bool _sustituyeOtraFactura;
        /// <summary>
        /// Holds an id, while FacturaSustituye holds text. Setting one does not update the other,
        /// and nothing keeps them in step.
        /// </summary>
        private long  _idFacturasustituye;
        private string _facturaSustituye; 
        private bool _confirmado;
        private Banco _banco;
        private CuentaBancaria _cuentaBancaria;
        private MetodoPagoIngreso _metodo;
        private TerminalBancaria _terminal;
        /// <summary>
        /// Held as text, so leading zeros are kept.
        /// </summary>
        private string _numeroLote;
        private decimal _importe;
        private bool _conciliado;
        #endregion

        #region
        public long Id
        {
            get { return id; }
            set { id = value; RaisePropertyChange("Id"); }
        }

        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value;
            }
        }

        public bool SustituyeOtraFactura
        {
            get { return _sustituyeOtraFactura; }
            set
            {
                _sustituyeOtraFactura = value;
                RaisePropertyChange("SustituyeOtraFactura");
            }
        }

        public long IdFacturasustituye
        {
            get { return _idFacturasustituye; }
            set
            {
                _idFacturasustituye = value;
                RaisePropertyChange("IdFacturasustituye");
            }
        }

        public string FacturaSustituye
        {
            get { return _facturaSustituye; }
            set
            {
                _facturaSustituye = value;
                RaisePropertyChange("FacturaSustituye"); ;
            }
        }

        public bool Confirmado
        {
            get { return _confirmado; }
            set
            {
                _confirmado = value;
                RaisePropertyChange("Confirmado");
            }
        }

        public Banco Banco
        {
            get { return _banco; }
            set
            {
                _banco = value;
                RaisePropertyChange("Banco");
            }
        }

        public CuentaBancaria CuentaBancaria
        {
            get { return _cuentaBancaria; }
            set
            {
                _cuentaBancaria = value;
                RaisePropertyChange("CuentaBancaria");
            }
        }

        /// <summary>
        /// A caller may assign null here, so the constructor's guarantee only lasts until something
        /// assigns over it.
        /// </summary>
        public MetodoPagoIngreso Metodo
        {
            get { return _metodo; }
            set
            {
                _metodo = value;
                RaisePropertyChange("Metodo");
            }
        }

        public TerminalBancaria Terminal
        {
            get { return _terminal; }
            set
            {
                _terminal = value;
                RaisePropertyChange("Terminal");
            }
        }

        public string NumeroLote
        {
            get { return _numeroLote; }
            set
            {
                _numeroLote = value;
                RaisePropertyChange("NumeroLote");
            }
        }

        /// <summary>
        /// Exact decimal, with no sign or range check.
        /// </summary>
        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }
        /// <summary>
        /// Independent of Confirmado; either flag can be true without the other.
        /// </summary>
        public bool Conciliado
        {
            get { return _conciliado; }
            set
            {
                _conciliado = value;
                RaisePropertyChange("Conciliado");
            }
        }
        #endregion

    }


}
