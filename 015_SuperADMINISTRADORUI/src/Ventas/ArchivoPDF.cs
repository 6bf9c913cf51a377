/*
 * Holds one PDF file entry (path, id, file name) plus a fixed print-icon path for display, and an
 * observable list of those entries that notifies bound controls when items are added or removed.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Ventas 
{
    public class ArchivoPDF 
    {
        private string _ruta;
        public string Ruta 
        {
            get { return _ruta; }
            set { _ruta = value; }
        }

        private long _Id;
        public long Id 
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _nombreArchivo;
        public string NombreArchivo 
        {
            get { return _nombreArchivo; }
            set { _nombreArchivo = value; }
        }

        private string _imprimirRender;
        /// <summary>
        /// Returns the same relative icon path for every entry, whatever the entry's values.
        /// </summary>
        public string ImprimirRender { get { return "Content/css/iconos/printer.png"; } }
    }

    public class ListaArchivoPDF : ObservableCollection<ArchivoPDF> 
    {

    }
}
