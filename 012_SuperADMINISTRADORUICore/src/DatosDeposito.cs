/*
 * Holds one record of eleven values as bindable properties on the PropertyChange base, and a new
 * instance starts partly filled in: the constructor creates a Banco and a CuentaBancaria and sets
 * Fecha to today. Every setter stores its field, and all but FechaEmision then call
 * RaisePropertyChange with the property name.
 */
using System;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Core
{
    public class DatosDeposito:PropertyChange
    {
        /// <summary>
        /// Banco has not been assigned yet at this point, so the check passes and the block runs
        /// for each new instance. It assigns through the properties rather than the fields, so
        /// RaisePropertyChange is called for Banco, CuentaBancaria and Fecha during construction.
        /// DateTime.Today has no time part, so a deposit created at any hour starts with Fecha at
        /// midnight of that day.
        /// </summary>
        public DatosDeposito()
	    {

            if (this.Banco == null)
            {
                this.Banco = new Banco();
                this.CuentaBancaria = new CuentaBancaria();
                Fecha = DateTime.Today;
            }
	    }

        private long id;
        private DateTime _fechaEmision;
        private Banco _banco;
        private bool _sustituyeOtraFactura;
        private string _facturaSustituye;
        private bool _confirmado;
        private CuentaBancaria _cuentaBancaria;
        /// <summary>
        /// Free text; empty or null is accepted.
        /// </summary>
        private string _referencia;
        private DateTime _fecha;
        /// <summary>
        /// Exact decimal amount with no sign or range check.
        /// </summary>
        private decimal _importe;
        private bool _conciliado;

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

        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; RaisePropertyChange("Banco"); }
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

        public string FacturaSustituye
        {
            get { return _facturaSustituye; }
            set
            {
                _facturaSustituye = value;
                RaisePropertyChange("FacturaSustituye");;
            }
        }
        public bool Confirmado
        {
            get { return _confirmado; }
            set
            {
                _confirmado = value;
                RaisePropertyChange("Confirmado");;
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

        public string Referencia
        {
            get { return _referencia; }
            set
            {
                _referencia = value;
                RaisePropertyChange("Referencia");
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

        public decimal Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }

        public bool Conciliado
        {
            get { return _conciliado; }
            set
            {
                _conciliado = value;
                RaisePropertyChange("Conciliado");
            }
        }
    }
}
