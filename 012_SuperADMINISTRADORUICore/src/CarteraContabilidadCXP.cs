/*
 * Represents one CXP entry: an EmpresaDTO, a SucursalDTO, a ProveedorDTO, the Factura and Concepto
 * texts, Fecha and FechaVencimiento, the ImporteCargo and ImporteAbono amounts, the Pagada and
 * Automatica flags, a PorcentajeProntoPago and a CarteraContabilidadCXPTipo. All state lives in
 * the private fields declared first. Each property reads its field; on set, it writes the field
 * and then calls the inherited RaisePropertyChange with the property's name. No setter validates
 * or compares values, so assigning the same value again still raises a change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceModel;
using Globalization = System.Windows.Globalization;
using Resources = System.Windows.Application;
using SuperADMINISTRADOR.UI;




namespace SuperADMINISTRADOR.UI.Core
{
    public class CarteraContabilidadCXP : PropertyChange
    {
        #region Campos
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ProveedorDTO _proveedor;
        private string _factura;
        private string _concepto;
        /// <summary>
        /// Both dates are nullable, so an entry can exist with no date or no due date. A null is
        /// stored exactly as given.
        /// </summary>
        private DateTime? _fecha;
        private DateTime? _fechaVencimiento;
        /// <summary>
        /// The cargo and abono amounts are kept in two separate decimal fields, both 0 on a new
        /// instance. Nothing here nets them against each other or checks their sign.
        /// </summary>
        private decimal _importeCargo;
        private decimal _importeAbono;
        /// <summary>
        /// Pagada and Automatica start as false and change only through their setters.
        /// </summary>
        private bool _pagada;
        private bool _automatica;
        /// <summary>
        /// Stored exactly as given, with no range check. Whether 5 means five percent or 0.05 does
        /// is left to the code that sets and reads it.
        /// </summary>
        private decimal _porcentajeProntoPago;
        private CarteraContabilidadCXPTipo _carteraContabilidadCXPTipo;
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every field at its default: 0 for the numbers, false for the flags, and null for
        /// the dates and the referenced objects.
        /// </summary>
        public CarteraContabilidadCXP()
        {

        }
        #endregion

        #region Propiedades
        public long Id
        {
            get { return _id; }
            // Writes the field before raising, so a handler that reads Id during the call sees the
            // new value. Every setter below follows the same order.
            set 
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set 
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set 
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set 
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public string Factura
        {
            get { return _factura; }
            set 
            {
                _factura = value;
                RaisePropertyChange("Factura");
            }
        }

        public string Concepto
        {
            get { return _concepto; }
            set 
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }

        public DateTime? Fecha
        {
            get { return _fecha; }
            set 
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set 
            {
                _fechaVencimiento = value;
                RaisePropertyChange("FechaVencimiento");
            }
        }

        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set
            {
                _importeCargo = value;
                RaisePropertyChange("ImporteCargo");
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

        public bool Pagada
        {
            get { return _pagada; }
            set 
            {
                _pagada = value;
                RaisePropertyChange("Pagada");
            }
        }

        public bool Automatica
        {
            get { return _automatica; }
            set 
            {
                _automatica = value;
                RaisePropertyChange("Automatica");
            }
        }

        public decimal PorcentajeProntoPago
        {
            get { return _porcentajeProntoPago; }
            set 
            {
                _porcentajeProntoPago = value;
                RaisePropertyChange("PorcentajeProntoPago");
            }
        }

        public CarteraContabilidadCXPTipo CarteraContabilidadCXPTipo
        {
            get { return _carteraContabilidadCXPTipo; }
            set 
            {
                _carteraContabilidadCXPTipo = value;
                RaisePropertyChange("CarteraContabilidadCXPTipo");
            }
        }
        #endregion
    }
}
