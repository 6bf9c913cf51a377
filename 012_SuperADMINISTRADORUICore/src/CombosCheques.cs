/*
 * A container for five lists and one bool flag, each kept in a private field behind a property.
 * Monedas, Conceptos, TiposCheques and AccesoCatalogoCuentas store the new value and then call
 * RaisePropertyChange with their own name. Polizas and TiposPagos only store the value.
 * ListaCombosCheques is an ObservableCollection of these containers.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CombosCheques : PropertyChange
    {
        private ListaMoneda _monedas;
        private ListaConceptoIngresoEgresoTesoreria _conceptos;
        private ListaTipoCheque _tiposCheques;
        private ListaPolizaGenerar _polizas;
        private ListaTipoPago _tiposPagos;
        private bool _accesoCatalogoCuentas;

        public CombosCheques()
        {
            
        }

        #region
        public ListaMoneda Monedas   
        {
            set
            {
                _monedas = value;
                RaisePropertyChange("Monedas");
            }
            get { return _monedas; }
        }

        public ListaConceptoIngresoEgresoTesoreria Conceptos
        {
            set
            {
                _conceptos = value;
                RaisePropertyChange("Conceptos");
            }
            get { return _conceptos; }
        }

        public ListaTipoCheque TiposCheques
        {
            set
            {
                _tiposCheques = value;
                RaisePropertyChange("TiposCheques");
            }
            get { return _tiposCheques; }
        }
        /// <summary>
        /// Polizas and TiposPagos store the new reference without calling RaisePropertyChange, so a
        /// listener that depends on that call sees a replaced list only when it reads the property
        /// again.
        /// </summary>
        public ListaPolizaGenerar Polizas
        {
            set { _polizas = value;  }
            get { return _polizas; }
        }

        public ListaTipoPago TiposPagos
        {
            set { _tiposPagos = value;  }
            get { return _tiposPagos; }
        }

        public bool AccesoCatalogoCuentas
        {
            set
            {
                _accesoCatalogoCuentas = value;
                RaisePropertyChange("AccesoCatalogoCuentas");
            }
            get { return _accesoCatalogoCuentas; }
        }

        #endregion
    }

    public class ListaCombosCheques : ObservableCollection<CombosCheques>
    {
    }
}
