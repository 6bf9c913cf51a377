/*
 * Holds a bindable parameter set of four ints (Empresa, Anio, Mes and Niveles), each raising a
 * change notification named after its property when set. Unlike the report models, Empresa here is
 * an int, not a string.
 */
using System.ComponentModel.DataAnnotations;
namespace SuperADMINISTRADOR.UI.Core
{
    public class GenerarXMLCuentaContableUI : PropertyChange
    {
        private int _empresa;
        public int Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }
        private int _anio;
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; RaisePropertyChange("Anio"); }
        }
        /// <summary>
        /// Mes and Niveles have no range check. Any int, including 0 or a negative value, is stored
        /// as given.
        /// </summary>
        private int _mes;
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; RaisePropertyChange("Mes"); }
        }
        private int _niveles;
        public int Niveles
        {
            get { return _niveles; }
            set { _niveles = value; RaisePropertyChange("Niveles"); }
        }
    }
    public class ListaGenerarXMLCuentaContableUI : System.Collections.ObjectModel.ObservableCollection<GenerarXMLCuentaContableUI>
    {

    }
}
