/*
 * Holds one entry with an id, an integer key and a name, all plain read/write properties with no
 * checks.
 */
namespace SuperADMINISTRADOR.Core
{    
    public class RelacionLlamada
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
