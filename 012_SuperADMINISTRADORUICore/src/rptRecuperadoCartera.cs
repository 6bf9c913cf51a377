/*
 * Holds an Importe with its Fecha for one RecuperadoCartera entry, as plain properties with no
 * change notification, and ListaRecuperadoCartera gathers them. An unset Fecha stays
 * DateTime.MinValue and an unset Importe stays 0.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RecuperadoCartera
    {
        private decimal _importe;
        private DateTime _fecha;

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
    }

    public class ListaRecuperadoCartera : ObservableCollection<RecuperadoCartera> { }
}
