/*
 * Plain record of an id, a numeric key and a name used to choose where an entry takes its account
 * from, plus an observable list to bind a selector to. Neither type raises property-change
 * notices.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PolizaTomarCuentaDe
    {
        private int _id;
        private int _clave;
        private String nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public String Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
    }

    public class ListaPolizaTomarCuentaDe : ObservableCollection<PolizaTomarCuentaDe>
    {
        public ListaPolizaTomarCuentaDe()
        {
        }
    }
}
