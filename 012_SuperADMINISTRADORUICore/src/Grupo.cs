/*
 * Models a group as a bindable object with Id, Clave, Nombre, an int Tipo, a GrupoTipo reference
 * and a MostrarDetalle flag. Stored setters call RaisePropertyChange with the property name. Two
 * read-only style properties turn stored values into display text for a grid. The constructors
 * differ in whether they go through the setters.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class Grupo : PropertyChange
    {
        private int _id;
        public virtual int Id
        {
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
            get
            {
                return this._id;
            }
        }

        private int _clave;
        public virtual int Clave
        {
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
            get
            {
                return this._clave;
            }
        }

        private string _nombre;
        public virtual string Nombre
        {
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
            get
            {
                return this._nombre;
            }
        }

        /// <summary>
        /// Tipo and GrupoTipo are stored separately; setting one does not change the other.
        /// </summary>
        private int _tipo;
        public int Tipo
        {
            set
            {
                this._tipo = value;
                RaisePropertyChange("Tipo");
            }
            get
            {
                return this._tipo;
            }
        }

        private GrupoTipo _grupoTipo;
        public GrupoTipo GrupoTipo
        {
            set
            {
                this._grupoTipo = value;
                RaisePropertyChange("GrupoTipo");
            }
            get
            {
                return this._grupoTipo;
            }
        }

        private bool _mostrarDetalle;
        public bool MostrarDetalle
        {
            set
            {
                this._mostrarDetalle = value;
                RaisePropertyChange("MostrarDetalle");
            }
            get
            {
                return this._mostrarDetalle;
            }
        }

        /// <summary>
        /// The setter is empty, so a two-way binding can write to this property without error and
        /// the write is discarded.
        /// </summary>
        public string GrupoTipoNombreRender
        {
            set
            {
            }
            get
            {
                string nombreGrupoTipo = "";

                // Returns an empty string when GrupoTipo is null or its Nombre is null or empty;
                // otherwise its Nombre, e.g. a GrupoTipo named "Ventas" yields "Ventas".
                if (this.GrupoTipo != null && !string.IsNullOrEmpty(this.GrupoTipo.Nombre))
                {
                    nombreGrupoTipo = this.GrupoTipo.Nombre;
                }

                return nombreGrupoTipo;

            }
        }

        /// <summary>
        /// Display text for the flag with an empty setter for the same binding reason as
        /// GrupoTipoNombreRender.
        /// </summary>
        public string MostrarDetalleRender
        {
            set
            {

            }
            get
            {
                // False gives "NO" and true gives "SI"; a new Grupo, with MostrarDetalle still
                // false, shows "NO".
                if (!this.MostrarDetalle)
                {
                    return "NO";
                }
                else
                {
                    return "SI";
                }
            }
        }

        public Grupo()
        {
        }

        /// <summary>
        /// Sets Id through the property, so RaisePropertyChange is called with "Id" during
        /// construction.
        /// </summary>
        public Grupo(int id)
        {
            Id = id;
        }

        /// <summary>
        /// Writes the three backing fields directly, so no RaisePropertyChange call happens while
        /// building; Tipo, GrupoTipo and MostrarDetalle stay at their defaults.
        /// </summary>
        public Grupo(int id, int clave, string nombre)
        {
            _id = id;
            _clave = clave;
            _nombre = nombre;
        }
    }

    public class ListaGrupo : System.Collections.ObjectModel.ObservableCollection<Grupo>
    {
        public ListaGrupo()
        {
        }
    }
}
