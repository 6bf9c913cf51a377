/*
 * Groups a ListaSoporteTecnico under a branch name string. Soportes is null until assigned, and
 * replacing it raises no notification, though the collection reports its own membership changes.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class GrupoSuporteTecnico
    {

        #region Campos

        private string _sucursal;
        private ListaSoporteTecnico _soportes;

        #endregion

        #region Propiedades

        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public ListaSoporteTecnico Soportes
        {
            get { return _soportes; }
            set { _soportes = value; }
        }

        #endregion

    }
}
