/*
 * Holds one row of balance data tied to a company, branch and supplier DTO, with an initial
 * amount, a final amount and a balance, and wraps such rows in an observable list. Every setter
 * stores the value and then calls the inherited RaisePropertyChange with the property's name, so
 * each string literal must be renamed along with its property.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CircularAuditoriaSaldo : PropertyChange
    {
        private Int32 _id;
        private SucursalDTO _sucursal;
        private EmpresaDTO _empresa;
        private ProveedorDTO _proveedor;
        private String _nombreLogotipo;
        private Decimal _importeInicial;
        private Decimal _importeFin;
        /// <summary>
        /// Saldo is stored on its own; nothing here computes it from ImporteInicial and ImporteFin,
        /// so callers must keep the three consistent.
        /// </summary>
        private Decimal _saldo;

        #region PROPIEDADES

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; RaisePropertyChange("Proveedor"); }
        }

        public String NombreLogotipo
        {
            get { return _nombreLogotipo; }
            set { _nombreLogotipo = value; RaisePropertyChange("NombreLogotipo"); }
        }

        public Decimal ImporteInicial
        {
            get { return _importeInicial; }
            set { _importeInicial = value; RaisePropertyChange("ImporteInicial"); }
        }

        public Decimal ImporteFin
        {
            get { return _importeFin; }
            set { _importeFin = value; RaisePropertyChange("ImporteFin"); }
        }

        public Decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; RaisePropertyChange("Saldo"); }
        }

        #endregion
    }

    /// <summary>
    /// ObservableCollection raises collection-change events on add, remove and replace, but not
    /// when a property of a row already in the list changes.
    /// </summary>
    public class ListaCircularAuditoriaSaldo : ObservableCollection<CircularAuditoriaSaldo> { }
}
