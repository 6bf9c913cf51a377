/*
 * Plain record of Id, Clave and Nombre whose setters only assign fields, with no base class and no
 * change notification.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoMovimientoCartaPorte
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
