/*
 * Describes a payment method as a bindable object whose setters store a value and raise a change
 * notification named after the property. Besides the stored data, it exposes read-only Render
 * properties that turn a flag, a numeric type code or a related object into display text. These
 * are computed on each read and are never named in a notification, so a view sees a new value only
 * when it reads the property again. ListaMetodoPago collects these objects in an observable
 * collection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MetodoPago : PropertyChange
    {
        #region Campos
        int _id, _clave;
        string _nombre;
        string _abreviacion;
        bool _aplicaDigitos;
        int _tipoMetodoPago;
        c_FormaPago _metodoPagoSAT33;
        MetodoPagoSAT _metodoPagoSat;
        bool _baja;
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

        public bool AplicaDigitos
        {
            get { return _aplicaDigitos; }
            set { _aplicaDigitos = value; RaisePropertyChange("AplicaDigitos"); }
        }

        public string AplicaDigitosRender
        {
            get
            {
                if (AplicaDigitos == false)
                {
                    return "No existe";
                }
                else
                {
                    return "Requerida";
                }
            }
        }

        public int TipoMetodoPago
        {
            get { return _tipoMetodoPago; }
            set { _tipoMetodoPago = value; RaisePropertyChange("TipoMetodoPago"); }
        }

        public c_FormaPago MetodoPagoSAT33
        {
            get { return _metodoPagoSAT33; }
            set { _metodoPagoSAT33 = value; RaisePropertyChange("MetodoPagoSAT33"); }
        }

        /// <summary>
        /// Returns the Nombre of the related MetodoPagoSAT33, or an empty string when none is set,
        /// so a missing reference does not throw here. The setter discards whatever is assigned.
        /// </summary>
        public string MetodoPagoSAT33Render
        {
            get
            {
                string res = "";
                if (MetodoPagoSAT33 != null)
                {
                    res = MetodoPagoSAT33.Nombre;
                }
                return res;
            }
            set
            {
                { }
            }
        }

        public MetodoPagoSAT MetodoPagoSat
        {
            get { return _metodoPagoSat; }
            set { _metodoPagoSat = value; RaisePropertyChange("MetodoPagoSat"); }
        }

        public string BajaRender
        {
            get
            {
                if (Baja == false)
                {
                    return "No";
                }
                else
                    return "Si";
            }
        }

        public bool Baja
        {
            get { return _baja; }
            set { _baja = value; RaisePropertyChange("Baja"); }
        }

        /// <summary>
        /// Translates the numeric code into a label. Codes 1 to 4 each have their own text, and
        /// every other value, including the 0 a new object starts with, falls to the default label.
        /// </summary>
        public string TipoMetodoPagoRender
        {
            get
            {
                switch (TipoMetodoPago)
                {
                    case 1:
                        return "Cheque";

                    case 2:
                        return "Efectivo";

                    case 3:
                        return "Tarjeta";

                    case 4:
                        return "Depósito";

                    default:
                        return "Ningúno";

                }
            }
        }
        #endregion

        public MetodoPago()
        { }

        /// <summary>
        /// Sets Id through its setter, which raises the Id notification. Everything else stays at
        /// its default, so MetodoPagoSAT33 is null and MetodoPagoSAT33Render returns an empty
        /// string.
        /// </summary>
        public MetodoPago(int id)
        {
            this.Id = id;
        }
    }

    public class ListaMetodoPago : ObservableCollection<MetodoPago>
    { }
}
