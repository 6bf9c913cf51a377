/*
 * Links an article to an inventory account, a finished-product quality rater and a photo
 * configuration, as a WCF data contract with an observable list type. The constructor fills each
 * reference with a new empty object. Code that builds an instance with new can therefore set
 * nested members straight away without null checks.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ArticuloCalidadFotografia
    {
        public ArticuloCalidadFotografia()
        {
            // The fields are still null when the constructor runs, so every check passes and all
            // four defaults are created.
            if (this.ConfiguracionFotografia == null) { this.ConfiguracionFotografia = new ConfiguracionesFotografia(); }
            if (this.Articulo == null) { this.Articulo = new ArticuloServicio(); }
            if (this.CuentadeInventario == null) { this.CuentadeInventario = new CuentaInventario(); }
            if (this.CalificadorCalidad == null) { this.CalificadorCalidad = new CalificadordeProductoTerminado(); }
        }

        private Int64 _id;
        private ConfiguracionesFotografia _configuracionFotografia;
        private CalificadordeProductoTerminado _calificadorCalidad;
        private CuentaInventario _cuentadeInventario;
        private ArticuloServicio _articulo;

        [DataMember]
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// ConfiguracionFotografia has no DataMember attribute, so it is not serialized.
        /// DataContractSerializer does not run constructors, so after deserialization this property
        /// is null and not the default built above.
        /// </summary>
        public ConfiguracionesFotografia ConfiguracionFotografia
        {
            get { return _configuracionFotografia; }
            set { this._configuracionFotografia = value; }
        }


        [DataMember]
        public CuentaInventario CuentadeInventario
        {
            get { return _cuentadeInventario; }
            set { this._cuentadeInventario = value; }
        }


        [DataMember]
        public CalificadordeProductoTerminado CalificadorCalidad
        {
            get { return _calificadorCalidad; }
            set { this._calificadorCalidad = value; }
        }

        [DataMember]
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { this._articulo = value; }
        }
    }

    public class ListaArticuloCalidadFotografia : ObservableCollection<ArticuloCalidadFotografia>
    {
        public ListaArticuloCalidadFotografia() : base() { }
    }

}
