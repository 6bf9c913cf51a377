namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Clase de captura de configuracion de poliza.
    /// Creado:02-Diciembre-2015
    /// </summary>
    public class CapturaPolizaConfiguracion : PropertyChange
    {
        /// <summary>
        /// Each change notification below uses the property name as a literal string. Renaming a
        /// property without updating its string stops bound screens from refreshing.
        /// </summary>
        private int _id;
        private EmpresaDTO _empresa;
        private bool _noPolizaDescuadrada;

        /// <summary>
        /// Codigo del objeto
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// Empresa de la configuracion
        /// </summary>
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        /// <summary>
        /// No permitir polizas descuadradas
        /// </summary>
        public bool NoPolizaDescuadrada
        {
            get { return _noPolizaDescuadrada; }
            // When true, the setting blocks journal entries whose debits and credits do not
            // balance for this company. This class only holds the flag and does not check it.
            set { _noPolizaDescuadrada = value; RaisePropertyChange("NoPolizaDescuadrada"); }
        }
    }

    /// <summary>
    /// Lista de configuracion
    /// </summary>
    public class ListaCapturaPolizaConfiguracion : System.Collections.ObjectModel.ObservableCollection<CapturaPolizaConfiguracion>
    { }
}
