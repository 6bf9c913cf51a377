/*
 * A plain Id, Clave and Nombre record with no base class, so its setters only store values. Clave
 * is a string here, unlike the int Clave of MotivoRegresoMaterial.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class c_MotivosCancelacion
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _clave;
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public c_MotivosCancelacion() { }
    }
}
