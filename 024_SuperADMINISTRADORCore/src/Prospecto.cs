/*
 * Models a prospect for the mobile side and the small catalog types it refers to. ProspectoMovil
 * holds the prospect's identity, contact data and address, a NivelPuntos level, an
 * EstadoProspectoMovil status and the UsuarioMovil who registered it. NivelPuntos describes a
 * points level with optional validity dates. FondoPantalla, a name plus a path, is not referenced
 * by the other types in this file. Three empty ObservableCollection subclasses provide list types
 * for prospects, levels and statuses. None of these classes validates input or serializes through
 * DataContract, and every property simply stores its field.
 */
using System;
using SuperADMINISTRADOR.Core;


namespace SuperADMINISTRADOR.Core
{
    public class ProspectoMovil
    {
        #region [ Variables ]
        private int _id;
        private int _clave;
        private string _nombre;
        private string _razonSocial;
        private string _contacto;
        /// <summary>
        /// Reference members such as _direccion, _nivel, _estado and _usuarioAlta start null and
        /// stay null until set, so readers must check them before reaching into them.
        /// </summary>
        private Direccion _direccion;
        private string _telefono;
        private NivelPuntos _nivel;
        private string _correoElectronico;
        /// <summary>
        /// The prospect's own points, kept apart from Nivel.Puntos. Assigning one does not change
        /// the other or select a different Nivel.
        /// </summary>
        private int _puntos;
        private string _observaciones;
        /// <summary>
        /// Defaults to DateTime.MinValue when never assigned, because DateTime is a value type.
        /// </summary>
        private DateTime _fechaAlta;
        private EstadoProspectoMovil _estado;
        private UsuarioMovil _usuarioAlta;
        #endregion [ Variables ]

        #region [ Metodos ]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        /// <summary>
        /// Clave is separate from Id; both are plain ints with no uniqueness check here.
        /// </summary>
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }
        public string RazonSocial
        {
            get
            {
                return _razonSocial;
            }
            set
            {
                _razonSocial = value;
            }
        }
        public string Contacto
        {
            get
            {
                return _contacto;
            }
            set
            {
                _contacto = value;
            }
        }
        public Direccion Direccion
        {
            get
            {
                return _direccion;
            }
            set
            {
                _direccion = value;
            }
        }
        public string Telefono
        {
            get
            {
                return _telefono;
            }
            set
            {
                _telefono = value;
            }
        }
        public NivelPuntos Nivel
        {
            get
            {
                return _nivel;
            }
            set
            {
                _nivel = value;
            }
        }
        public string CorreoElectronico
        {
            get
            {
                return _correoElectronico;
            }
            set
            {
                _correoElectronico = value;
            }
        }
        public int Puntos
        {
            get
            {
                return _puntos;
            }
            set
            {
                _puntos = value;
            }
        }
        public string Observaciones
        {
            get
            {
                return _observaciones;
            }
            set
            {
                _observaciones = value;
            }
        }
        public DateTime FechaAlta
        {
            get
            {
                return _fechaAlta;
            }
            set
            {
                _fechaAlta = value;
            }
        }
        public EstadoProspectoMovil Estado
        {
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }
        public UsuarioMovil UsuarioAlta
        {
            get
            {
                return _usuarioAlta;
            }
            set
            {
                _usuarioAlta = value;
            }
        }

        #endregion [ Metodos ]
    }

    public class NivelPuntos
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// The points tied to this level; no ordering or range among levels is enforced here.
        /// </summary>
        private int _puntos;
        /// <summary>
        /// Nullable, so a level may have no start or no end of validity. Nothing checks that the
        /// start comes before the end: a start later than the end is stored as given.
        /// </summary>
        private DateTime? _fechaInicioVigencia;
        private DateTime? _fechaFinVigencia;
        /// <summary>
        /// Reference to an InformacionGenerica object; null until assigned.
        /// </summary>
        private InformacionGenerica _informacionGenerica;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }
        public int Puntos
        {
            get
            {
                return _puntos;
            }
            set
            {
                _puntos = value;
            }
        }
        public DateTime? FechaInicioVigencia
        {
            get
            {
                return _fechaInicioVigencia;
            }
            set
            {
                _fechaInicioVigencia = value;
            }
        }
        public DateTime? FechaFinVigencia
        {
            get
            {
                return _fechaFinVigencia;
            }
            set
            {
                _fechaFinVigencia = value;
            }
        }
        public InformacionGenerica InformacionGenerica
        {
            get
            {
                return _informacionGenerica;
            }
            set
            {
                _informacionGenerica = value;
            }
        }
    }

    public class FondoPantalla
    {
        private string _nombre;
        /// <summary>
        /// The path string is stored as given, and nothing here checks that it exists or is well
        /// formed.
        /// </summary>
        private string _ruta;

        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }
        public string Ruta
        {
            get
            {
                return _ruta;
            }
            set
            {
                _ruta = value;
            }
        }
    }

    /// <summary>
    /// A status catalog entry with the same Id, Clave and Nombre shape as the other catalog types
    /// in this namespace.
    /// </summary>
    public class EstadoProspectoMovil
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }
    }

    /// <summary>
    /// Like the list types below, this adds no members. ObservableCollection raises
    /// CollectionChanged on add, remove and replace, but not when a property of an item it holds
    /// changes.
    /// </summary>
    public class ListaProspectoMovil : System.Collections.ObjectModel.ObservableCollection<ProspectoMovil>
    {
    }

    public class ListaNivelPuntos : System.Collections.ObjectModel.ObservableCollection<NivelPuntos>
    {
    }

    public class ListaEstadoProspectoMovil : System.Collections.ObjectModel.ObservableCollection<EstadoProspectoMovil>
    {
    }
}
