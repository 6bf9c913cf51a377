/*
 * Holds an id, a FormatoCFD text, an Articulo, a Detalle list, a FormasPago text and a Firma text,
 * each behind a setter that stores the value and then calls RaisePropertyChange with its name. The
 * constructor fills Articulo and Detalle with empty objects, so a new instance can be reached into
 * at once without a null check. ListaCotizadorOtrasOpciones is an ObservableCollection of these.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CotizadorOtrasOpciones : PropertyChange
    {
        private int _id;
        private string _formatoCFD;
        private ArticuloDTO _articulo;
        private ListaCotizadorOtrasOpcionesDetalle _detalle;
        private string _formasPago;
        private string _firma;

        /// <summary>
        /// Both checks are always true here because the backing fields have no initializer.
        /// Assigning through the properties also calls RaisePropertyChange for each one. Setting
        /// either property to null later is not blocked.
        /// </summary>
        public CotizadorOtrasOpciones()
        {
            if (Articulo == null)
            {
                Articulo = new ArticuloDTO();   
            }

            if (Detalle == null)
            {
                Detalle = new ListaCotizadorOtrasOpcionesDetalle();
            }
        }

        #region Propiedades

        public int Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get { return _id; }
        }

        public string FormatoCFD
        {
            set
            {
                _formatoCFD = value;
                RaisePropertyChange("FormatoCFD");
            }
            get { return _formatoCFD; }
        }

        public ArticuloDTO Articulo
        {
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
            get { return _articulo; }
        }

        public ListaCotizadorOtrasOpcionesDetalle Detalle
        {
            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
            get { return _detalle; }
        }

        public string FormasPago
        {
            set
            {
                _formasPago = value;
                RaisePropertyChange("FormasPago");
            }
            get { return _formasPago; }
        }

        public string Firma
        {
            set
            {
                _firma = value;
                RaisePropertyChange("Firma");
            }
            get { return _firma; }
        }

        #endregion Propiedades
    }

    public class ListaCotizadorOtrasOpciones : ObservableCollection<CotizadorOtrasOpciones>
    {
    }
}
