/*
 * Links a user to a project, with an id and free-text comments, raising change notifications from
 * each stored property. UsuarioNombreRender reads the user's name for display.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProyectoUsuario : PropertyChange
    {
        private int _id;
        private Proyecto _proyecto;
        private UsuarioDTO _usuario;
        private string _comentarios;

        /// <summary>
        /// Creates an empty Proyecto and UsuarioDTO through the setters, so a new instance never
        /// starts with either reference null.
        /// </summary>
        public ProyectoUsuario()
        {
            this.Proyecto = new Proyecto();
            this.Usuario = new UsuarioDTO();
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public Proyecto Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; RaisePropertyChange("Proyecto"); }
        }

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; RaisePropertyChange("Usuario"); }
        }

        public String UsuarioNombreRender
        {
            get
            {
                // Returns "" only when Usuario is null; otherwise it passes Usuario.Nombre through
                // as is.
                String nombre = "";
                if (this.Usuario != null)
                {
                    nombre = this.Usuario.Nombre;
                }
                return nombre;
            }
            // Assignments are discarded; the value always comes from Usuario.
            set
            {
            }
        }

        public string Comentarios
        {
            get { return _comentarios; }
            set { _comentarios = value; RaisePropertyChange("Comentarios"); }
        }
    }
    public class ListaProyectoUsuario : ObservableCollection<ProyectoUsuario>
    {
        public ListaProyectoUsuario() : base() { }
    }
}
