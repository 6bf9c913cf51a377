/*
 * Describes a reconciliation-series indication with an id, key and name scoped to a company and
 * branch, and wraps such items in an observable list; every setter stores the value and calls
 * RaisePropertyChange with the matching property name.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class IndicacionConciliacionSerie : PropertyChange
    {
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;

        /// <summary>
        /// The explicit parameterless constructor leaves Id and Clave at 0 and Nombre, Empresa and
        /// Sucursal null.
        /// </summary>
        public IndicacionConciliacionSerie() { }

        #region PROPIEDADES

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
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
        #endregion        
    }

    public class ListaIndicacionConciliacionSerie : System.Collections.ObjectModel.ObservableCollection<IndicacionConciliacionSerie> {}
}
