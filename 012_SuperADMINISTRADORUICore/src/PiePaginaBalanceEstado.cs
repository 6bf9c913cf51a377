/*
 * Holds one bindable record that links an Empresa to an EstadoBalance number and two texts, Texto
 * and TextoHTML. Each setter stores the value and calls RaisePropertyChange, and
 * ListaPiePaginaBalanceEstado groups the records in an ObservableCollection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Proxy del PiePaginaBalanceEstado
    /// </summary>
    public class PiePaginaBalanceEstado : PropertyChange 
    {
        int _id;
        private EmpresaDTO _empresa;
        /// <summary>
        /// EstadoBalance is a plain int; nothing here limits its range.
        /// </summary>
        int _estadoBalance;
        string _texto;
        string _textoHTML;

        public PiePaginaBalanceEstado() { }

        public int Id
        {
            set { _id = value; RaisePropertyChange("Id"); }
            get { return _id; }
        }

        public EmpresaDTO Empresa
        {
            set { _empresa = value; RaisePropertyChange("Empresa"); }
            get { return _empresa; }
        }

        public int EstadoBalance
        {
            set { _estadoBalance = value; RaisePropertyChange("EstadoBalance"); }
            get { return _estadoBalance; }
        }

        /// <summary>
        /// Texto and TextoHTML are stored independently, so setting one never updates the other.
        /// </summary>
        public string Texto
        {
            set { _texto = value; RaisePropertyChange("Texto"); }
            get { return _texto; }
        }

        public string TextoHTML
        {
            set { _textoHTML = value; RaisePropertyChange("TextoHTML"); }
            get { return _textoHTML; }
        }
    }

    public class ListaPiePaginaBalanceEstado : ObservableCollection<PiePaginaBalanceEstado>
    {
        public ListaPiePaginaBalanceEstado() { }
    }
}
