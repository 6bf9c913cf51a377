/*
 * Represents one balance row tying an Empresa, a Sucursal and a ProveedorDTO to a
 * CarteraContabilidadCXPTipo, a Factura text, an optional Fecha, a decimal Saldo and a
 * PorcentajeProntoPago. Every setter stores the value and calls RaisePropertyChange with its
 * property name. SaldoRender offers Saldo as formatted text. The constructor assigns nothing, so
 * the references start null and Fecha starts without a value.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CarteraContabilidadCXPSaldo : PropertyChange
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ProveedorDTO _proveedor;
        private CarteraContabilidadCXPTipo _carteraContabilidadCXPTipo;
        private string _factura;
        /// <summary>
        /// Fecha is nullable, so a row may have no date, and readers must check HasValue before
        /// using Value.
        /// </summary>
        private DateTime? _fecha;
        private decimal _saldo;
        /// <summary>
        /// PorcentajeProntoPago is only stored; nothing in this class applies it to Saldo.
        /// </summary>
        private decimal _porcentajeProntoPago;
        
        public CarteraContabilidadCXPSaldo()
        {
        }

        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public ProveedorDTO Proveedor
        {
            get
            {
                return _proveedor;
            }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public CarteraContabilidadCXPTipo CarteraContabilidadCXPTipo
        {
            get
            {
                return _carteraContabilidadCXPTipo;
            }
            set
            {
                _carteraContabilidadCXPTipo = value;
                RaisePropertyChange("CarteraContabilidadCXPTipo");
            }
        }

        public string Factura
        {
            get
            {
                return _factura;
            }
            set
            {
                _factura = value;
                RaisePropertyChange("Factura");
            }
        }

        public DateTime? Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public decimal Saldo
        {
            get
            {
                return _saldo;
            }
            set
            {
                _saldo = value;
                RaisePropertyChange("Saldo");
            }
        }

        public decimal PorcentajeProntoPago
        {
            get
            {
                return _porcentajeProntoPago;
            }
            set
            {
                _porcentajeProntoPago = value;
                RaisePropertyChange("PorcentajeProntoPago");
            }
        }

        /// <summary>
        /// Formats Saldo with the current culture's group separators and two decimals. For example,
        /// 1500 gives 1,500.00 and -20.456 gives -20.46 under comma grouping. The empty setter
        /// ignores assignments, and changing Saldo raises a notification only for Saldo, not for
        /// this property.
        /// </summary>
        public string SaldoRender
        {
            get
            {
                return Saldo.ToString("#,##0.00");
            }
            set
            {
            }
        }
    }
}
