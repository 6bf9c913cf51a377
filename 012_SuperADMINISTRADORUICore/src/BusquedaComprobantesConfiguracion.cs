/*
 * Holds one search configuration record: four permission flags for printing, sending, downloading
 * and validating, separate CFD and CFDI format strings, a record count, a supplier-download flag
 * and a download amount. Each setter stores the value and raises a change notification named after
 * the property. The class names its PropertyChange base in fully qualified form, which is the same
 * type the using directive already brings in. ListaBusquedaComprobantesConfiguracion lists these
 * records.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.FX;

namespace SuperADMINISTRADOR.UI.Core
{
    public class BusquedaComprobantesConfiguracion:VelleLio.Silverlight.FX.PropertyChange
    {
        public BusquedaComprobantesConfiguracion()
        {
        }

        private int _id;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// The four Permite flags start false, so a fresh instance allows nothing until each flag
        /// is set.
        /// </summary>
        private bool _permiteImprimir;

        public bool PermiteImprimir
        {
            get { return _permiteImprimir; }
            set
            {
                _permiteImprimir = value;
                RaisePropertyChange("PermiteImprimir");
            }
        }

        private bool _permiteEnviar;

        public bool PermiteEnviar
        {
            get { return _permiteEnviar; }
            set
            {
                _permiteEnviar = value;
                RaisePropertyChange("PermiteEnviar");
            }
        }

        private bool _permiteDescargar;

        public bool PermiteDescargar
        {
            get { return _permiteDescargar; }
            set
            {
                _permiteDescargar = value;
                RaisePropertyChange("PermiteDescargar");
            }
        }

        private bool _permiteValidar;

        public bool PermiteValidar
        {
            get { return _permiteValidar; }
            set
            {
                _permiteValidar = value;
                RaisePropertyChange("PermiteValidar");
            }
        }

        /// <summary>
        /// FormatoCFD and FormatoCFDI are independent strings; setting one leaves the other
        /// untouched.
        /// </summary>
        private string _formatoCFD;

        public string FormatoCFD
        {
            get { return _formatoCFD; }
            set
            {
                _formatoCFD = value;
                RaisePropertyChange("FormatoCFD");
            }
        }

        private string _formatoCFDI;

        public string FormatoCFDI
        {
            get { return _formatoCFDI; }
            set
            {
                _formatoCFDI = value;
                RaisePropertyChange("FormatoCFDI");
            }
        }

        /// <summary>
        /// Stored without bounds, so zero or negative counts are accepted as given.
        /// </summary>
        private int _numeroRegistros;

        public int NumeroRegistros
        {
            get { return _numeroRegistros; }
            set
            {
                _numeroRegistros = value;
                RaisePropertyChange("NumeroRegistros");
            }
        }

        private bool _descargarProveedores;

        public bool DescargarProveedores
        {
            get { return _descargarProveedores; }
            set
            {
                _descargarProveedores = value;
                RaisePropertyChange("DescargarProveedores");
            }
        }

        /// <summary>
        /// Kept as the exact decimal assigned, with no rounding or range check.
        /// </summary>
        private decimal _importeDescargar;

        public decimal ImporteDescargar
        {
            get { return _importeDescargar; }
            set
            {
                _importeDescargar = value;
                RaisePropertyChange("ImporteDescargar");
            }
        }

    }

    public class ListaBusquedaComprobantesConfiguracion : ObservableCollection<BusquedaComprobantesConfiguracion>
    {
        public ListaBusquedaComprobantesConfiguracion()
        { 
        }
    }

}
