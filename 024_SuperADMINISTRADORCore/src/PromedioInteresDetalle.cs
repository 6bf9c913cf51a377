/*
 * Serializable detail line of a PromedioInteres setup. It holds an ordering position, a type, a
 * description, an option type, a CuentaContable, an account type, and a list of further account
 * type ids, plus a back-link to its parent.
 */
using Ar = VelleLio.Infraestructure;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// PromedioInteresDetalle
    /// </summary>
    [DataContract]
    public class PromedioInteresDetalle
    {
        private int _id;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The link back to the parent PromedioInteres has no [DataMember], so it is not serialized
        /// and is null after deserialization until the caller sets it again.
        /// </summary>
        private PromedioInteres _promedioInteres;
        public PromedioInteres PromedioInteres
        {
            get { return _promedioInteres; }
            set { _promedioInteres = value; }
        }

        /// <summary>
        /// Orden is a plain int; this class does not keep lines sorted by it.
        /// </summary>
        private int _orden;

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        private TipoPromedioInteres _tipoPromedioInteres;

        [DataMember]
        public TipoPromedioInteres TipoPromedioInteres
        {
            get { return _tipoPromedioInteres; }
            set { _tipoPromedioInteres = value; }
        }

        private string _descripcion;

        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        private TipoOpcionPromedioInteres _tipoOpcionPromedioInteres;

        [DataMember]
        public TipoOpcionPromedioInteres TipoOpcionPromedioInteres
        {
            get { return _tipoOpcionPromedioInteres; }
            set { _tipoOpcionPromedioInteres = value; }
        }

        private CuentaContable _cuentaContable;

        [DataMember]
        public CuentaContable CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }

        /// <summary>
        /// The account type whose accounts this line takes (the inflation adjustment report filters the analytic
        /// relations by it) and the ids of the further account types it also takes.
        /// </summary>
        [DataMember]
        public TipoCuentaContable TipoCuenta { get; set; }

        /// <summary>
        /// An auto-property with no initializer, so the list is null until assigned and callers
        /// must create it before adding ids; duplicate ids are not rejected.
        /// </summary>
        [DataMember]
        public List<int> IdTiposCuentasMultiples { get; set; }
    }
}
