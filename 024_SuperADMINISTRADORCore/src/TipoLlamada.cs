/*
 * Stores one call type as an Id, a Clave and a Nombre, with plain get and set, no serialization
 * attributes and no validation.
 */
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    public class TipoLlamada
    {
        #region [ Variables ]
        private int _id;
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
        /// <summary>
        /// Separate from Id; nothing here enforces that either one is unique or nonzero.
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
        #endregion [ Metodos ]

    }
}
