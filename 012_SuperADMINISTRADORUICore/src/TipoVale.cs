/*
 * Simple Id, Clave and Nombre item whose setters each call RaisePropertyChange with the property
 * name.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoVale:PropertyChange
    {
        private int _id;
        public int Id
        {
            get {return _id;}
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        
        public TipoVale()
        { }
        /// <summary>
        /// Sets Id through the property, so RaisePropertyChange runs once. Clave stays 0 and Nombre
        /// stays null.
        /// </summary>
        public TipoVale(int id)
        {
            this.Id = id;
        }

    }

    
}
