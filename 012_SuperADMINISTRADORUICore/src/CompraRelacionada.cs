/*
 * Holds one row in a list of documents related to a purchase: branch and company ids, Tipo,
 * identifiers (SerieFolio, and separately Serie and Folio), emission and optional cancellation
 * timestamps, and a SegundoNivel text. EmisionRender and CancelacionRender format the timestamps
 * on each read. The class has no change notification. ListaCompraRelacionada is its
 * ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CompraRelacionada
    {
        #region Variables Privadas
        private String _nombreSucursal;
        private int _idEmpresa;
        private int _idSucursal;
        private string _tipo;
        /// <summary>
        /// SerieFolio is stored separately from Serie and Folio, and nothing here builds it from
        /// those two or keeps the three in step.
        /// </summary>
        private string _serieFolio;
        private DateTime _emision;
        private DateTime? _cancelacion;
        private int _idDocumentoCompra;
        private string _serie;
        private long _folio;
        private string _segundoNivel;
        
        #region Propiedades Publicas
        public String NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
        }
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }
        public DateTime? Cancelacion
        {
            get { return _cancelacion; }
            set { _cancelacion = value; }
        }
        /// <summary>
        /// The "hh" in this format gives the hour on a 12-hour clock, so a time of 15:04:05 is
        /// shown as "03:04:05". Each "/" becomes the current culture's date separator.
        /// </summary>
        public String EmisionRender
        {
            get { return Emision.ToString("dd/MM/yyyy hh:mm:ss"); }
        }

        public String CancelacionRender
        {
            // Returns an empty string when there is no cancellation. Otherwise it uses the same
            // format as EmisionRender.
            get { return Cancelacion != null ? Cancelacion.Value.ToString("dd/MM/yyyy hh:mm:ss") : ""; }
        }

        public int IdDocumentoCompra
        {
            get { return _idDocumentoCompra; }
            set { _idDocumentoCompra = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public string SegundoNivel
        {
            get { return _segundoNivel; }
            set { _segundoNivel = value; }
        }

        #endregion
        #endregion
        
    }

    /// <summary>
    /// An ObservableCollection of CompraRelacionada with only a parameterless constructor.
    /// </summary>
    public class ListaCompraRelacionada : ObservableCollection<CompraRelacionada>
    {
        public ListaCompraRelacionada()
        { }
    }

}
