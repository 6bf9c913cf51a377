/*
 * Defines a lighter account model derived from Nivel that refers to bank, currency, company,
 * parent and level by integer ids instead of objects. It adds a debit flag, a previous code and
 * three read-only text labels built from inherited fields. The stored properties call
 * RaisePropertyChange on every set. ListaCuentaContableCombo gathers these items in an
 * ObservableCollection.
 */
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class CuentaContableCombo : Nivel
    {
        private int _idBanco;
        private int _idMoneda;
        private string _cuentaOrigen;
        private int _idEmpresa;
        /// <summary>
        /// Parent and level are plain ids that default to 0 when never set; nothing here resolves
        /// them to objects.
        /// </summary>
        private int _idPadre;
        private int _idNivel;
        private int _numeroHijos;
        private bool _esDeudora;
        private string _codigoAnterior;

        public CuentaContableCombo() { }

        public int IdBanco
        {
            get { return _idBanco; }
            set
            {
                _idBanco = value;
                RaisePropertyChange("IdBanco");
            }
        }

        public int IdMoneda
        {
            get { return _idMoneda; }
            set
            {
                _idMoneda = value;
                RaisePropertyChange("IdMoneda");
            }
        }

        public string CuentaOrigen
        {
            get { return _cuentaOrigen; }
            set
            {
                _cuentaOrigen = value;
                RaisePropertyChange("CuentaOrigen");
            }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set
            {
                _idEmpresa = value;
                RaisePropertyChange("IdEmpresa");
            }
        }

        public int IdPadre
        {
            get { return _idPadre; }
            set
            {
                _idPadre = value;
                RaisePropertyChange("IdPadre");
            }
        }
        public int IdNivel
        {
            get { return _idNivel; }
            set
            {
                _idNivel = value;
                RaisePropertyChange("IdNivel");
            }
        }

        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; RaisePropertyChange("NumeroHijos"); }
        }

        public bool EsDeudora
        {
            get { return _esDeudora; }
            set
            {
                _esDeudora = value;
                RaisePropertyChange("EsDeudora");
            }
        }

        /// <summary>
        /// Built on each read from the inherited Clave and Nombre; for example, Clave 1101 and
        /// Nombre Caja give "1101 Caja", and a null Nombre leaves "1101 " with a trailing space.
        /// The empty setter discards any assigned value, and setting Clave or Nombre raises only
        /// their own names, not this one.
        /// </summary>
        public string ClaveNombre
        {
            get { return string.Format("{0} {1}", Clave, Nombre); }
            set { }
        }
        /// <summary>
        /// Produces exactly the same text as ClaveNombre and likewise ignores assignments.
        /// </summary>
        public string EtiquetaCombo
        {
            get { return string.Format("{0} {1}", Clave, Nombre); }
            set { }
        }

        public string CodigoAnterior
        {
            get { return _codigoAnterior; }
            set
            {
                _codigoAnterior = value;
                RaisePropertyChange("CodigoAnterior");
            }
        }
        /// <summary>
        /// Joins LineaImpresion, not Clave, with Nombre and a space; the setter ignores input.
        /// </summary>
        public string CuentaRender { get { return string.Format("{0} {1}", LineaImpresion, Nombre); } set { } }
    }
    public class ListaCuentaContableCombo : ObservableCollection<CuentaContableCombo> { }
}
