/*
 * A salesperson's bonus for one year and month. It holds the user; four decimal figures named
 * credit portfolio, active clients, new clients and profit margin; an authorization flag with the
 * authorizing user and optional date; and a list of BonoVendedorDetalle rows. Every field is
 * serialized. The only logic is the constructor, which makes sure Detalle starts as an empty list.
 * ListaBonoVendedor wraps instances in an observable collection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BonoVendedor
    {
        private int _id;
        private int _anio;
        private int _mes;
        private UsuarioDTO _usuario;
        private decimal _carteraCredito;
        private decimal _clientesActivos;
        private decimal _clientesNuevos;
        private decimal _margenUtilidad;
        private bool _autorizado;
        private UsuarioDTO _autorizoUsuario;
        private DateTime? _autorizoFecha;
        private IList<BonoVendedorDetalle> _detalle;

        /// <summary>
        /// Gives a newly constructed bonus an empty Detalle list so callers can add rows at once.
        /// DataContractSerializer skips constructors, so a deserialized bonus has whatever list the
        /// payload carried, or null if the payload omitted it.
        /// </summary>
        public BonoVendedor()
       {
            // Inside the constructor the field has just taken its default, so this test is always
            // true at that point and the list is always created.
            if (this.Detalle == null)
            {
                this.Detalle = new List<BonoVendedorDetalle>();
            }
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        [DataMember]
        public decimal CarteraCredito
        {
            get { return _carteraCredito; }
            set { _carteraCredito = value; }
        }

        [DataMember]
        public decimal ClientesActivos
        {
            get { return _clientesActivos; }
            set { _clientesActivos = value; }
        }

        [DataMember]
        public decimal ClientesNuevos
        {
            get { return _clientesNuevos; }
            set { _clientesNuevos = value; }
        }

        [DataMember]
        public decimal MargenUtilidad
        {
            get { return _margenUtilidad; }
            set { _margenUtilidad = value; }
        }

        [DataMember]
        public bool Autorizado
        {
            get { return _autorizado; }
            set { _autorizado = value; }
        }

        [DataMember]
        public UsuarioDTO AutorizoUsuario
        {
            get { return _autorizoUsuario; }
            set { _autorizoUsuario = value; }
        }

        /// <summary>
        /// Nothing here keeps Autorizado, AutorizoUsuario and AutorizoFecha consistent: the flag
        /// can be true with a null date, and the reverse.
        /// </summary>
        [DataMember]
        public DateTime? AutorizoFecha
        {
            get { return _autorizoFecha; }
            set { _autorizoFecha = value; }
        }

        [DataMember]
        public IList<BonoVendedorDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }

    /// <summary>
    /// Adds no members; it inherits ObservableCollection's change notifications for binding.
    /// </summary>
    public class ListaBonoVendedor : System.Collections.ObjectModel.ObservableCollection<BonoVendedor>
    {

    }
}
