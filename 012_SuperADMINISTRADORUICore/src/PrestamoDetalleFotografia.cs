/*
 * Groups a loan's identity (IdPrestamo, PrestamoClave and PrestamoNombre), its Saldo and a
 * ListaPrestamoFotografia as plain properties without change notification.
 * ListaPrestamoDetalleFotografia holds several such groups in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PrestamoDetalleFotografia
    {

        private int _prestamoClave;
        private string _prestamoNombre;
        private int _idPrestamo;
        private ListaPrestamoFotografia _prestamoFotografia;
        private decimal _saldo;
        /// <summary>
        /// PrestamoFotografia starts null because no constructor creates it, so callers must assign
        /// a list before adding to it or iterating it.
        /// </summary>
        public ListaPrestamoFotografia PrestamoFotografia
        {
            get { return _prestamoFotografia; }
            set { _prestamoFotografia = value; }
        }
        public int PrestamoClave
        {
            get { return _prestamoClave; }
            set { _prestamoClave = value; }
        }
        public string PrestamoNombre
        {
            get { return _prestamoNombre; }
            set { _prestamoNombre = value; }
        }
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }
        public int IdPrestamo
        {
            get { return _idPrestamo; }
            set { _idPrestamo = value; }
        }
    }

    public class ListaPrestamoDetalleFotografia : ObservableCollection<PrestamoDetalleFotografia>
    {
    }
}
