/*
 * Holds a PromedioInteres header (Id, Empresa, Clave, Nombre) with its Detail list. Every setter
 * calls RaisePropertyChange except the one for Detalle.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class PromedioInteres:PropertyChange
    {
        private int _id;
        private EmpresaDTO _empresa;
        private int _clave;
        private string _nombre;
        private ListaPromedioInteresDetalle _detalle;

        /// <summary>
        /// The Detalle field has no initializer, so this check passes on every construction. Each
        /// new instance therefore starts with its own empty ListaPromedioInteresDetalle.
        /// </summary>
        public PromedioInteres()
        {
            if (Detalle == null)
                Detalle = new ListaPromedioInteresDetalle();
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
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
        public ListaPromedioInteresDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value;}
        }
    }
}
