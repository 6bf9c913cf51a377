/*
 * Holds a summary of one purchase document: Id, Serie, Folio, an Estado flag, the
 * TipoComprobanteCompraDTO, an optional FechaCancelacion and a reference to the full Compra
 * object. All properties are plain get/set with no notification and no derived values.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CompraDTO
    {
        private long _id;
        private String _serie;
        private long _folio;
        /// <summary>
        /// Estado is a bool and defaults to false. This class gives it no further meaning.
        /// </summary>
        private bool _estado;        
        private TipoComprobanteCompraDTO _tipoComprobanteCompra;
        private Compra _compra;
        /// <summary>
        /// FechaCancelacion is nullable, so a null value means no cancellation date has been
        /// stored.
        /// </summary>
        private DateTime? _fechaCancelacion;

        #region Propiedades del DTO
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        public TipoComprobanteCompraDTO TipoComprobanteCompra
        {
            get { return _tipoComprobanteCompra; }
            set { _tipoComprobanteCompra = value; }
        }
        public Compra Compra
        {
            get { return _compra; }
            set { _compra = value; }
        }
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }  
        #endregion
    }

    /// <summary>
    /// This list holds Compra objects, the type referenced by CompraDTO.Compra, not CompraDTO
    /// objects.
    /// </summary>
    public class ListaCompra : ObservableCollection<Compra>
    {
        public ListaCompra()
        { }
    }
}
