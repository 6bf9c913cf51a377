/*
 * Bindable item holding an Id, an integer Clave, a Nombre and a TipoCargaCombustibleTipo value;
 * each setter stores the value and then calls RaisePropertyChange with the property's name. The
 * second constructor assigns Id through the property, so it takes the same notification path as
 * any later change.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoCargaCombustible : PropertyChange
    {
        private int _id = 0;
        private int _clave = 0;
        private string _nombre;
        private TipoCargaCombustibleTipo _tipo;

        public TipoCargaCombustible()
        {
        }

        public TipoCargaCombustible(int id)
        {
            Id = id;
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public TipoCargaCombustibleTipo Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }
    }
}
