/*
 * Holds one bindable detail row: an order, a description, two type references and an accounting
 * account. Stored properties call RaisePropertyChange with their own name after writing. The three
 * Render properties turn the references into display text and give an empty string when the
 * reference is null.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class PromedioInteresDetalle : PropertyChange
    {
        private int _id;
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private PromedioInteres _promedioInteres;
        public PromedioInteres PromedioInteres
        {
            get
            {
                return _promedioInteres;
            }
            set
            {
                // Unlike the other setters in this class, this one raises no change notification.
                _promedioInteres = value;
            }
        }

        /// <summary>
        /// A plain int. Nothing in this class sorts or renumbers rows by it.
        /// </summary>
        private int _orden;
        public int Orden
        {
            get
            {
                return _orden;
            }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        private TipoPromedioInteres _tipoPromedioInteres;
        public TipoPromedioInteres TipoPromedioInteres
        {
            get
            {
                return _tipoPromedioInteres;
            }
            set
            {
                _tipoPromedioInteres = value;
                RaisePropertyChange("TipoPromedioInteres");
            }
        }

        /// <summary>
        /// Returns the type's Nombre, or an empty string when no type is set. The empty setter lets
        /// bindings write without effect.
        /// </summary>
        public string TipoPromedioInteresRender
        {
            get
            {
                string dato = "";
                if(this.TipoPromedioInteres != null)
                {
                   dato = this.TipoPromedioInteres.Nombre;
                }
                return dato;
            }
            set { }
        }

        private string _descripcion;
        public string Descripcion
        {
            get
            {
                return _descripcion;
            }
            set
            {
                _descripcion = value;
                RaisePropertyChange("Descripcion");
            }
        }

        private TipoOpcionPromedioInteres _tipoOpcionPromedioInteres;
        public TipoOpcionPromedioInteres TipoOpcionPromedioInteres
        {
            get
            {
                return _tipoOpcionPromedioInteres;
            }
            set
            {
                _tipoOpcionPromedioInteres = value;
                RaisePropertyChange("TipoOpcionPromedioInteres");
            }
        }

        /// <summary>
        /// Same pattern for the option type: empty text when it is null, otherwise its Nombre.
        /// </summary>
        public string TipoOpcionPromedioInteresRender
        {
            get
            {
                string dato = "";
                if (this.TipoOpcionPromedioInteres != null)
                {
                    dato = this.TipoOpcionPromedioInteres.Nombre;
                }
                return dato;
            }
            set { }
        }

        /// <summary>
        /// Setting this raises only the CuentaContable notification, not one for
        /// CuentaContableRender, so the render text changes for a view only when the view reads it
        /// again.
        /// </summary>
        private CuentaContable _cuentaContable;
        public CuentaContable CuentaContable
        {
            get
            {
                return _cuentaContable;
            }
            set
            {
                _cuentaContable = value;
                RaisePropertyChange("CuentaContable");
            }
        }

        /// <summary>
        /// Formats the account as LineaImpresion, a space, then Nombre. A null account gives empty
        /// text, and a null part inside formats as empty.
        /// </summary>
        public string CuentaContableRender
        {
            get
            {
                string dato = "";
                if (this.CuentaContable != null)
                {
                    dato = string.Format("{0} {1}", CuentaContable.LineaImpresion, CuentaContable.Nombre);
                }
                return dato;
            }
            set { }
        }



        /// <summary>
        /// Leaves every reference null, which is why the Render properties check for null before
        /// reading.
        /// </summary>
        public PromedioInteresDetalle()
            : base()
        {

        }
    }
}
