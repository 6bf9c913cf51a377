/*
 * Records one UbicacionVendedor with a long Id, Latitud and Longitud kept as strings, the Usuario
 * in Vendedor and a DateTime stamp. Setters only assign fields, and ListaUbicacionVendedor
 * collects these entries in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class UbicacionVendedor
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Coordinates are kept as text, so no parsing or range check to numbers happens in this
        /// class.
        /// </summary>
        private string _latitud;

        public string Latitud
        {
            get { return _latitud; }
            set { _latitud = value; }
        }
        private string _longitud;

        public string Longitud
        {
            get { return _longitud; }
            set { _longitud = value; }
        }
        private Usuario _vendedor;

        public Usuario Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }
        /// <summary>
        /// Non-nullable, so an entry whose time was never set reads as DateTime.MinValue.
        /// </summary>
        private DateTime _fechaHora;

        public DateTime FechaHora
        {
            get { return _fechaHora; }
            set { _fechaHora = value; }
        }
    }

    public class ListaUbicacionVendedor : ObservableCollection<UbicacionVendedor>
    {
    }
}
