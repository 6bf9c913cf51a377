/*
 * Defines a partial-delivery type entry with Id, Clave, Nombre, a CuentaContable string and three
 * boolean flags, plus an observable list of such entries.
 */
using System.Xml.Serialization;
using System.ServiceModel;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Carries no DataContract or DataMember attributes, so DataContractSerializer treats it as a
    /// plain type and includes its public read/write properties. No field is initialized, so a new
    /// instance holds zeros, nulls and false.
    /// </summary>
    public class TipoEntregaParcial
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _cuentaContable;
        private bool _noCargarParaCaptura;
        private bool _paraConfirmaciones;
        private bool _paraConfirmacionesEfectivo;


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

        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        /// <summary>
        /// The three flags are independent booleans that default to false. Nothing here keeps them
        /// exclusive, so any mix can be set.
        /// </summary>
        public bool NoCargarParaCaptura
        {
            get { return _noCargarParaCaptura; }
            set { _noCargarParaCaptura = value; }
        }

        public bool ParaConfirmaciones
        {
            get { return _paraConfirmaciones; }
            set { _paraConfirmaciones = value; }
        }

        public bool ParaConfirmacionesEfectivo
        {
            get { return _paraConfirmacionesEfectivo; }
            set { _paraConfirmacionesEfectivo = value; }
        }

        public TipoEntregaParcial()
        {
        }
    }

    public class ListaTipoEntregaParcial : ObservableCollection<TipoEntregaParcial>
    {
        public ListaTipoEntregaParcial() : base()
        {
        }
    }
}
