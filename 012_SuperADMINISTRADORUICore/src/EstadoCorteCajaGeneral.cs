/*
 * Plain holder for an Id, a Clave and a Nombre; unlike the sibling classes it has no base class
 * and its setters raise no change notifications.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class EstadoCorteCajaGeneral
    {
        private int _id;
        private int _clave;
        private string _nombre;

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
    }
}
