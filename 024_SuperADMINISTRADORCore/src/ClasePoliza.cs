/*
 * A plain class holding Id, Clave and Nombre, with no serialization attributes and no logic; its
 * values stay 0 or null until set.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ClasePoliza
    {
        private int _id;
        private int _clave;
        private string _nombre;

        #region Propiedades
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
        #endregion
    }
}
