/*
 * Holds one record with an identifier, a key, a name, a date, a user and a text body. Each is
 * exposed as a property whose setter stores the value and then calls RaisePropertyChange with that
 * property's own name. The setters do not compare the old and new values, so assigning the same
 * value again still makes the call. The constructor initializes nothing, so Nombre, Usuario and
 * Contenido start null and Fecha starts at DateTime's default value.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ArchivoLayoutTransferencia : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private DateTime _fecha;
        private UsuarioDTO _usuario;
        private string _contenido;
        
        public ArchivoLayoutTransferencia()
        {
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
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
                RaisePropertyChange("Clave");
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
                RaisePropertyChange("Nombre");
            }
        }

        public DateTime Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public UsuarioDTO Usuario
        {
            get
            {
                return _usuario;
            }
            set
            {
                _usuario = value;
                RaisePropertyChange("Usuario");
            }
        }

        /// <summary>
        /// Contenido is a plain string that the class neither reads nor validates.
        /// </summary>
        public string Contenido
        {
            get
            {
                return _contenido;
            }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }
    }
}
