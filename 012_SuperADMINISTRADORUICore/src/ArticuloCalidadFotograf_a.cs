/*
 * Groups an id with four object references (photo configuration, article, inventory account and
 * finished-product qualifier) and two read-only strings that turn the account's and qualifier's
 * Clave into grid text. Unlike most classes in this namespace it has no PropertyChange base, so
 * setting a property only stores the value. The list class reports only adds and removes.
 */
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ArticuloCalidadFotografia
    {
        /// <summary>
        /// The null checks run on a new instance, where every field is still null, so each of the
        /// four references starts out as a fresh empty object. The Render getters then find
        /// non-null objects unless a caller later assigns null.
        /// </summary>
        public ArticuloCalidadFotografia()
        {
            if (ConfiguracionFotografia == null)
                ConfiguracionFotografia = new ConfiguracionesFotografia();
            if (Articulo == null)
                Articulo = new ArticuloServicio();
            if (CuentadeInventario == null)
                CuentadeInventario = new CuentaInventario();
            if (CalificadorCalidad == null)
                CalificadorCalidad = new CalificadordeProductoTerminado();
        }

        long _id;
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        ConfiguracionesFotografia _configuracionFotografia;
        public ConfiguracionesFotografia ConfiguracionFotografia
        {
            get { return _configuracionFotografia; }
            set
            {
                _configuracionFotografia = value;
            }
        }

        CuentaInventario _cuentadeInventario;
        public CuentaInventario CuentadeInventario
        {
            get { return _cuentadeInventario; }
            set
            {
                _cuentadeInventario = value;
            }
        }

        CalificadordeProductoTerminado _calificadorCalidad;
        public CalificadordeProductoTerminado CalificadorCalidad
        {
            get { return _calificadorCalidad; }
            set
            {
                _calificadorCalidad = value;
            }
        }

        ArticuloServicio _articulo;
        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
            }
        }

        /// <summary>
        /// Shows the account's Clave as text, or an empty string when there is no account or its
        /// Clave is 0; for example Clave 15 gives "15". It reads the field directly, so it sees
        /// whatever object was last assigned.
        /// </summary>
        public string CuentaRender
        {
            get
            {
                if (_cuentadeInventario != null)
                {
                    if (_cuentadeInventario.Clave == 0) return "";
                    else return _cuentadeInventario.Clave.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// Shows the qualifier's Nombre only when its Clave is non-zero, so the default empty
        /// qualifier made by the constructor reads as blank. Nombre itself can still be null.
        /// </summary>
        public string CalificadorRender
        {
            get
            {
                if (_calificadorCalidad != null)
                {
                    if (_calificadorCalidad.Clave == 0) return "";
                    else return _calificadorCalidad.Nombre;
                }
                return "";
            }
        }
    }

    public class ListaArticuloCalidadFotografia : ObservableCollection<ArticuloCalidadFotografia>
    { }

}
