/*
 * Holds one row of a series listing as a bindable object. It carries Id, Clave, Serie and
 * FormatoImpresion, with Empresa, Sucursal and TipoComprobante reduced to plain strings instead of
 * the objects SerieFolioDocumento carries. Every setter stores its field and then calls
 * RaisePropertyChange with the property name. ListaSerieFolioDocumentoDTO collects the rows in an
 * observable collection.
 */
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class SerieFolioDocumentoDTO : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _serie;
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _formatoImpresion;
        private bool _seleccionadoGrid;

        /// <summary>
        /// Creates an empty row: strings start null, numbers at 0 and SeleccionadoGrid false.
        /// </summary>
        public SerieFolioDocumentoDTO() { }

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }

        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set
            {
                _tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
        }

        public string FormatoImpresion
        {
            get { return _formatoImpresion; }
            set
            {
                _formatoImpresion = value;
                RaisePropertyChange("FormatoImpresion");
            }
        }

        /// <summary>
        /// Per-row selection flag for a grid. It notifies like the other properties, so a bound
        /// checkbox and code setting the flag stay in step.
        /// </summary>
        public bool SeleccionadoGrid
        {
            get { return _seleccionadoGrid; }
            set
            {
                _seleccionadoGrid = value;
                RaisePropertyChange("SeleccionadoGrid");
            }
        }
    }
    /// <summary>
    /// Observable list of rows, so adding or removing rows raises collection-change events.
    /// </summary>
    public class ListaSerieFolioDocumentoDTO : ObservableCollection<SerieFolioDocumentoDTO>
    { public ListaSerieFolioDocumentoDTO() { }}
}
