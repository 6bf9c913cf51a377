/*
 * A record linking a client, a seller and a vehicle to a date and a time window, plus a numeric
 * Estatus; ListaApartadoProduccion keeps these records in an ObservableCollection.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Collections.ObjectModel;

    public class ApartadoProduccion : PropertyChange
    {

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private ClienteDTO _cliente;
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }

        /// <summary>
        /// From here on the setters only store the value; only Id and Cliente call
        /// RaisePropertyChange, so changes to the rest send no notification.
        /// </summary>
        private UsuarioDTO _vendedor;
        public UsuarioDTO Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }

        private Vehiculo _vehiculo;
        public Vehiculo Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }

        /// <summary>
        /// Nothing checks that HoraDesde comes before HoraHasta or that both fall on Fecha.
        /// </summary>
        private DateTime _horaDesde;
        public DateTime HoraDesde
        {
            get { return _horaDesde; }
            set { _horaDesde = value; }
        }

        private DateTime _horaHasta;
        public DateTime HoraHasta
        {
            get { return _horaHasta; }
            set { _horaHasta = value; }

        }

        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        /// <summary>
        /// Estatus is a bare int; this class gives its values no meaning.
        /// </summary>
        private int _estatus;
        public int Estatus
        {
            get { return _estatus; }
            set { _estatus = value; }
        }
    }

    public class ListaApartadoProduccion : ObservableCollection<ApartadoProduccion>
    {

    }
}
