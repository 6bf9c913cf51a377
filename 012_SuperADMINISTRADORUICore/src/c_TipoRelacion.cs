/*
 * Catalog item with an int Id and string Clave and Nombre. Every setter calls RaisePropertyChange
 * with its name.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class c_TipoRelacion:PropertyChange
    {
        private int _id;
        private string _clave;
        private string _nombre;

        public c_TipoRelacion()
        {

        }

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        /// <summary>
        /// Clave is a string, so its text is kept exactly as assigned, including any leading zeros.
        /// </summary>
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
    }
}
