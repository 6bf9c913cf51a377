/*
 * Stores a set of options: Where text, grouping flags by article, customer or document, the
 * Especial, EsParaCSV, MonedaNacional and RestarNC flags, top counts for articles and customers,
 * and a FiltroLineas text. Each setter calls RaisePropertyChange with its property's name. The
 * class only stores values and checks none of them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class VentasExcelUI : PropertyChange
    {

        #region Declaración de los campos de la clase

        /// <summary>
        /// Kept as the exact string assigned and null by default; nothing here validates it.
        /// </summary>
        private string _where;
        private bool _incluirExtras;
        private bool _agruparPorArticulo;
        private bool _agruparPorCliente;
        /// <summary>
        /// The three grouping flags are independent, so any combination, including all or none, can
        /// be set at once.
        /// </summary>
        private bool _agruparPorComprobante;
        private bool _especial;
        /// <summary>
        /// EsParaCSV and MonedaNacional are plain flags with no rule linking them to the grouping
        /// flags.
        /// </summary>
        private bool _esParaCSV;
        private bool _monedaNacional;
        /// <summary>
        /// Both top counts default to 0 and accept any int, including negatives.
        /// </summary>
        private int _topArticulos;
        private int _topClientes;
        /// <summary>
        /// Text stored as given, null until set.
        /// </summary>
        private string _filtroLineas;
        /// <summary>
        /// False by default, like every bool option here.
        /// </summary>
        private bool _restarNC;
        #endregion
        #region Declaración de Propiedades
        public string Where
        {
            get { return _where; }
            set { _where = value; RaisePropertyChange("Where"); }
        }

        public bool IncluirExtras
        {
            get { return _incluirExtras; }
            set { _incluirExtras = value; RaisePropertyChange("IncluirExtras"); }
        }

        public bool AgruparPorArticulo
        {
            get { return _agruparPorArticulo; }
            set { _agruparPorArticulo = value; RaisePropertyChange("AgruparPorArticulo"); }
        }

        public bool AgruparPorCliente
        {
            get { return _agruparPorCliente; }
            set { _agruparPorCliente = value; RaisePropertyChange("AgruparPorCliente"); }
        }

        public bool AgruparPorComprobante
        {
            get { return _agruparPorComprobante; }
            set { _agruparPorComprobante = value; RaisePropertyChange("AgruparPorComprobante"); }
        }

        public bool Especial
        {
            get { return _especial; }
            set { _especial = value; RaisePropertyChange("Especial"); }
        }

        public bool EsParaCSV
        {
            get { return _esParaCSV; }
            set { _esParaCSV = value; RaisePropertyChange("EsParaCSV"); }
        }

        public bool MonedaNacional
        {
            get { return _monedaNacional; }
            set { _monedaNacional = value; RaisePropertyChange("MonedaNacional"); }
        }

        public int TopArticulos
        {
            get { return _topArticulos; }
            set { _topArticulos = value; RaisePropertyChange("TopArticulos"); }
        }

        public int TopClientes
        {
            get { return _topClientes; }
            set { _topClientes = value; RaisePropertyChange("TopClientes"); }
        }

        public string FiltroLineas
        {
            get { return _filtroLineas; }
            set { _filtroLineas = value; RaisePropertyChange("FiltroLineas"); }
        }

        public bool RestarNC
        {
            get { return _restarNC; }
            set { _restarNC = value; RaisePropertyChange("RestarNC"); }
        }

        #endregion

    }

    #region Colección de la clase VentasExcelUI
    public class ListaVentasExcelUI : ObservableCollection<VentasExcelUI> { }
    #endregion

}
