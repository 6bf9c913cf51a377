/*
 * Describes a support ticket state by Id, Clave and Nombre, as a plain value holder whose setters
 * raise no change notification and check nothing.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class EstadoSoporteTecnico
    {

        #region Campos

        private int _id;
        private int _clave;
        private string _nombre;

        #endregion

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
