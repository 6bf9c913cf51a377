/*
 * Stores one catalog entry of a socioeconomic level as an internal Id, a Clave and a Nombre, with
 * plain get and set and no checks; it carries no serialization attributes.
 */
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    public class NivelSocioEconomico
    {
        #region [ Variables ]
        private int _id;
        /// <summary>
        /// Kept apart from _id; nothing here ties the two numbers together.
        /// </summary>
        private int _clave;
        private string _nombre;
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
        #endregion [ Metodos ]

    }
}
