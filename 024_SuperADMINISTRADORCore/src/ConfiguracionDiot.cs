/*
 * Holds a settings record that pairs an Id and a UsuarioDTO with two on/off flags, Descargar and
 * Grabar, and two text values, Ruta and NombreArchivo. The properties only store and return their
 * fields. Nothing here checks that Ruta or NombreArchivo is filled when a flag is on, and nothing
 * builds a path from the two.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionDiot
    {
        /// <summary>
        /// Defaults to 0 on a new instance.
        /// </summary>
        private int _id;
        private Boolean _descargar;
        private Boolean _grabar;
        private String _ruta;
        /// <summary>
        /// May be null; the class never creates a user itself.
        /// </summary>
        private UsuarioDTO _usuario;
        private String _nombreArchivo;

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

        public Boolean Descargar
        {
            get
            {
                return _descargar;
            }
            set
            {
                _descargar = value;
            }
        }

        public Boolean Grabar
        {
            get
            {
                return _grabar;
            }
            set
            {
                _grabar = value;
            }
        }

        public String Ruta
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

        public UsuarioDTO Usuario
        {
            get
            {
                return _usuario;
            }
            set
            {
                _usuario = value;
            }
        }

        public String NombreArchivo
        {
            get
            {
                return _nombreArchivo;
            }
            set
            {
                _nombreArchivo = value;
            }
        }
    }

}
