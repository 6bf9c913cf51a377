/*
 * Holds one purchase account's data: keys, names, two accounting account strings, a notification
 * mail text, a payable account link and generic information. Every setter stores the value and
 * then calls RaisePropertyChange with a name string. Both constructors make sure
 * InformacionGenerica is a fresh, non-null object, so code reading it right after construction can
 * skip a null check. No setter validates or compares values, so assigning the same value again
 * still makes the call.
 */
using SuperADMINISTRADOR.UI.Core.CustomModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CuentaCompra : PropertyChange
    {
        #region Campos
        
        private int _id;
        private int _clave;
        private string _nombre;
        private string _abreviacion;
        private int _pagoA;
        private int _ordenReporte;
        private string _cuentaContable;
        private InformacionGenerica _informacionGenerica;
        private CuentaDeCuentaPorPagar _cxp;
        private string _cuentaContablePresupuesto;
        private string _cuentasdeCorreoParaNotificar;

        /// <summary>
        /// Sits among the fields but is a full property: it stores the text as given, with no
        /// splitting or checking of whatever addresses it may contain.
        /// </summary>
        public string CuentasdeCorreoParaNotificar
        {
            get { return _cuentasdeCorreoParaNotificar; }
            set { _cuentasdeCorreoParaNotificar = value; RaisePropertyChange("CuentasdeCorreoParaNotificar"); }
        }

        #endregion

        #region Propiedades

        public string CuentaContablePresupuesto
        {
            get { return _cuentaContablePresupuesto; }
            set { _cuentaContablePresupuesto = value; RaisePropertyChange("CuentaContablePresupuesto"); }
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

        public string Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; RaisePropertyChange("Abreviacion"); }
        }

        /// <summary>
        /// Raises with the text "Cxp", not the property's own spelling, so a listener keyed on
        /// names sees that exact string for this property.
        /// </summary>
        public CuentaDeCuentaPorPagar CXP
        {
            get { return _cxp; }
            set { _cxp = value; RaisePropertyChange("Cxp"); }
        }

        public int PagoA
        {
            get { return _pagoA; }
            set { _pagoA = value; RaisePropertyChange("PagoA"); }
        }

        public int OrdenReporte
        {
            get { return _ordenReporte; }
            set { _ordenReporte = value; RaisePropertyChange("OrdenReporte"); }
        }

        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; RaisePropertyChange("CuentaContable"); }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); }
        }

        #endregion

        #region Constructores

        /// <summary>
        /// Fields start null, so this check always passes here and every new instance gets its own
        /// InformacionGenerica.
        /// </summary>
        public CuentaCompra()
        {
            if (InformacionGenerica == null)
            {
                InformacionGenerica = new InformacionGenerica();
            }
        }
        /// <summary>
        /// Sets Id through the property before InformacionGenerica exists, so the "Id" change call
        /// runs while that property is still null.
        /// </summary>
        public CuentaCompra(int id)
        {
            Id = id;
            if (InformacionGenerica == null)
            {
                InformacionGenerica = new InformacionGenerica();
            }
        }
        #endregion
    }
}
