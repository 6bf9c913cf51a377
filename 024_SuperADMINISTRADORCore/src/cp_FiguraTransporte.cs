/*
 * Holds a catalog entry with an int Id and string Clave and Nombre, using plain get/set properties
 * with no validation or serialization attributes.
 */
using VelleLio.Infraestructure.Core;


namespace SuperADMINISTRADOR.Core
{
    public class cp_FiguraTransporte
    {
        #region variables
        private int _id;
        /// <summary>
        /// Clave is text, so its exact form is kept as given.
        /// </summary>
        private string _clave;
        private string _nombre;
        #endregion variables

        #region get/set
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion get/set
    }
}
