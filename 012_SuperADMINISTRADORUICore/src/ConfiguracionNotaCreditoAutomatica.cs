/*
 * Holds one row of settings as five integer ids and a Serie string, with plain get/set properties
 * and no validation. It does not derive from PropertyChange, so setting a value here raises no
 * change notice.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionNotaCreditoAutomatica
    {
        #region
        /// <summary>
        /// Every id defaults to 0 until assigned. Nothing in this class checks that an id matches
        /// an existing record or that the ids agree with each other.
        /// </summary>
        private int _id;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoComprobante;
        /// <summary>
        /// Serie stays null until set, and null and an empty string are kept as distinct values.
        /// </summary>
        private string _serie;
        private int _idCuentaCXC;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int IdEmpresa
        {
            get
            {
                return _idEmpresa;
            }
            set
            {
                _idEmpresa = value;
            }
        }

        public int IdSucursal
        {
            get
            {
                return _idSucursal;
            }
            set
            {
                _idSucursal = value;
            }
        }

        public int IdTipoComprobante
        {
            get
            {
                return _idTipoComprobante;
            }
            set
            {
                _idTipoComprobante = value;
            }
        }

        public string Serie
        {
            get
            {
                return _serie;
            }
            set
            {
                _serie = value;
            }
        }

        public int IdCuentaCXC
        {
            get
            {
                return _idCuentaCXC;
            }
            set
            {
                _idCuentaCXC = value;
            }
        }

        #endregion 
    }
}
