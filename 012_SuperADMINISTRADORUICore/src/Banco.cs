/*
 * Bank catalogue entry holding a key, name, abbreviation, accounts text, type, accounting code,
 * RFC, generic record information and a deactivated flag. Each setter raises a change notification
 * under its own name. The entry can point to another Banco through BancoSAT. Two read-only render
 * properties turn the key and that linked bank's name into display text.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Banco : PropertyChange 
    {
        #region Variables

        private int                             _id;
        private int                             _clave;
        private string _nombre;
        private string _abreviacion;
        /// <summary>
        /// The only field without the underscore prefix; it backs CuentasBancarias as a single
        /// string.
        /// </summary>
        private string cuentasBancarias;
        private int _tipo;
        private string _codigoContable;
        private string _rfc;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// Same type as its owner, so a bank can reference another bank record. Nothing prevents a
        /// chain or a self-reference.
        /// </summary>
        private Banco _bancoSAT;
        private bool _dadoBaja;

        #endregion

        #region Constructores
        public Banco()
        {

        }
        #endregion
        #region Propiedades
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

        public string ClaveRender
        {
            // "00#" pads to at least three digits: 5 gives "005", 42 gives "042" and 1234 stays
            // "1234". The empty setter accepts writes and discards them. Setting Clave does not
            // raise a notification for this name.
            get { return Clave.ToString("00#"); }
            set { }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public string Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; RaisePropertyChange("Abreviacion"); }
        }

        public string CuentasBancarias
        {
            get { return cuentasBancarias; }
            set { cuentasBancarias = value; RaisePropertyChange("CuentasBancarias"); }
        }

        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }

        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; RaisePropertyChange("CodigoContable"); }
        }

        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; RaisePropertyChange("Rfc"); }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); }
        }

        public Banco BancoSAT
        {
            get { return _bancoSAT; }
            set { _bancoSAT = value; RaisePropertyChange("BancoSAT"); }
        }

        public string BancoSATNombreRender
        {
            get
            {
                // Falls back to an empty string when no linked bank is set. Otherwise it returns
                // that bank's Nombre, which may itself be null.
                string valor = "";
                if (BancoSAT != null)
                    valor = BancoSAT.Nombre;
                return valor;
            }
            set { }
        }
        public bool DadoBaja
        {
            get { return _dadoBaja; }
            set { _dadoBaja = value; RaisePropertyChange("DadoBaja"); }
        }
        #endregion
    }

    /// <summary>
    /// Observable list of banks for binding catalogue views.
    /// </summary>
    public class ListaBanco : ObservableCollection<Banco>
    {
        public ListaBanco()
        {
        }
    }
}
