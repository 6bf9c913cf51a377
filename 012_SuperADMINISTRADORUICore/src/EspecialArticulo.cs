/*
 * Models a special value attached to an entity: IdEntidad, an EspecialValor and a NumEspecial.
 * Each setter passes its own property name to the inherited RaisePropertyChange, and an observable
 * list type holds several of them.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class EspecialArticulo : PropertyChange
    {
        private int _idEntidad;
        public int IdEntidad
        {
            get { return _idEntidad; }
            set { _idEntidad = value; RaisePropertyChange("IdEntidad"); }
        }
        private EspecialValor _especialValor;
        public EspecialValor EspecialValor
        {
            get { return _especialValor; }
            set { _especialValor = value; RaisePropertyChange("EspecialValor"); }
        }
        private int _numEspecial;
        public int NumEspecial
        {
            get { return _numEspecial; }
            set { _numEspecial = value; RaisePropertyChange("NumEspecial"); }
        }

        public EspecialArticulo() { }

        /// <summary>
        /// Assigns IdEntidad through its setter, so a change is raised even during construction.
        /// </summary>
        public EspecialArticulo(int id)
        {
            this.IdEntidad = id;
        }
    }

    public class ListaEspecialArticulo : System.Collections.ObjectModel.ObservableCollection<EspecialArticulo>
    {
        public ListaEspecialArticulo() : base() { }
    }
}
