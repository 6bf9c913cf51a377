/*
 * A flatter commission-line record that also extends Nivel. It names its parent only by the
 * integer IdPadre instead of an object, and adds a company id, level, child count, debtor flag and
 * former code. Two properties build a label from Clave and Nombre, which are inherited because
 * this class does not declare them.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class LineaComisionCombo : Nivel
    {
        private int _idEmpresa;
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set
            {
                _idEmpresa = value;
                RaisePropertyChange("IdEmpresa");
            }
        }

        private int _idPadre;
        /// <summary>
        /// IdPadre defaults to 0. Unlike LineaComision.Padre, no parent object is attached, so
        /// resolving it needs a lookup by id.
        /// </summary>
        public int IdPadre
        {
            get { return _idPadre; }
            set
            {
                _idPadre = value;
                RaisePropertyChange("IdPadre");
            }
        }

        private int _idNivel;
        public int IdNivel
        {
            get { return _idNivel; }
            set
            {
                _idNivel = value;
                RaisePropertyChange("IdNivel");
            }
        }

        private int _numeroHijos;
        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set
            {
                _numeroHijos = value;
                RaisePropertyChange("NumeroHijos");
            }
        }

        private bool _esDeudora;
        public bool EsDeudora
        {
            get { return _esDeudora; }
            set
            {
                _esDeudora = value;
                RaisePropertyChange("EsDeudora");
            }
        }

        public string ClaveNombre
        {
            get
            {
                return string.Format("{0} {1}", Clave, Nombre);
            }
            set
            {

            }
        }

        public string EtiquetaCombo
        {
            get
            {
                return string.Format("{0} {1}", Clave, Nombre);
            }
            set
            {

            }
        }

        private string _codigoAnterior;
        public string CodigoAnterior
        {
            get { return _codigoAnterior; }
            set
            {
                _codigoAnterior = value;
                RaisePropertyChange("CodigoAnterior");
            }
        }

        public LineaComisionCombo() { }
    }
}
