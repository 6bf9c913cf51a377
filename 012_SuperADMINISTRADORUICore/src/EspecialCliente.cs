/*
 * Holds one client's tie to a special value: a client number, an EspecialValor, a number and a
 * TipoEspecial. Each setter stores its field and then calls RaisePropertyChange with the
 * property's own name, so listeners learn which property changed.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class EspecialCliente : PropertyChange
    {
        public EspecialCliente() { }
        /// <summary>
        /// Writes the backing fields directly, so no RaisePropertyChange calls happen here, and
        /// Tipo keeps its default until it is set.
        /// </summary>
        public EspecialCliente(int cliente, EspecialValor idEspecialvalor, int numespecial)
        {
            _cliente = cliente;
            _especialValor = idEspecialvalor;
            _numEspecial = numespecial;
        }


        private int _cliente;
        private EspecialValor _especialValor;
        private int _numEspecial;
        private TipoEspecial _tipo;

        public int Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        public EspecialValor EspecialValor
        {
            get { return _especialValor; }
            set { _especialValor = value; RaisePropertyChange("EspecialValor"); }
        }
        public int NumEspecial
        {
            get { return _numEspecial; }
            set { _numEspecial = value; RaisePropertyChange("NumEspecial"); }
        }
        public TipoEspecial Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }
    }
}
