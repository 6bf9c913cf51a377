/*
 * Holds a catalog entry of Id, numeric Clave and Nombre through plain get/set properties, with no
 * validation and no data contract attributes.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core
{
    public class ConstanciaTipoImpuesto
    {
        #region variables
        private int _id;
        /// <summary>
        /// Clave is an int kept separately from Id, and nothing keeps the two equal.
        /// </summary>
        private int _clave;
        private string _nombre;
        #endregion variables

        #region get/set
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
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
