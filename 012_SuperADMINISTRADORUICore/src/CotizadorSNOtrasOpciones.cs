/*
 * Holds one CotizadorSNOtrasOpciones record as a bindable model. The constructor makes sure
 * Articulo and Detalle start as new objects, and every setter stores its field and then calls the
 * inherited RaisePropertyChange with the property name. The list class collects these records in
 * an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CotizadorSNOtrasOpciones : PropertyChange
    {
        private int _id;
        private String _formatoCFD;
        private ArticuloDTO _articulo;
        private ListaCotizadorSNOtrasOpcionesDetalle _detalle;
        private String _formasPago;
        private String _firma;

        public CotizadorSNOtrasOpciones()
        {
            // On a new instance both checks pass, so each record gets its own empty ArticuloDTO
            // and an empty detail list. Both assignments go through the setters and so call
            // RaisePropertyChange during construction.
            if (Articulo == null)
            {
                Articulo = new ArticuloDTO();
            }
            if (Detalle == null)
            {
                Detalle = new ListaCotizadorSNOtrasOpcionesDetalle();
            }

        }

        /// <summary>
        /// Identificador del CotizadorSNOtrasOpciones (PK)
        /// </summary>
        
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public String FormatoCFD
        {
            get { return _formatoCFD; }
            set
            {
                _formatoCFD = value;
                RaisePropertyChange("FormatoCFD");
            }
        }

        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        public ListaCotizadorSNOtrasOpcionesDetalle Detalle
        {
            get { return _detalle; }
            set
            {
                // Setting Detalle swaps the whole list and accepts null, which undoes the
                // constructor's default; edits inside the list are reported by the
                // ObservableCollection, not by this setter.
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }

        public String FormasPago
        {
            get { return _formasPago; }
            set
            {
                _formasPago = value;
                RaisePropertyChange("FormasPago");
            }
        }

        public String Firma
        {
            get { return _firma; }
            set
            {
                _firma = value;
                RaisePropertyChange("Firma");
            }
        }
    }

    /// <summary>
    /// Colección de otras opciones del cotizador
    /// </summary>
    public class ListaCotizadorSNOtrasOpciones : ObservableCollection<CotizadorSNOtrasOpciones>
    {
        /// <summary>
        /// Starts empty; adding or removing records raises CollectionChanged.
        /// </summary>
        public ListaCotizadorSNOtrasOpciones()
            : base()
        {
        }
    }
}
