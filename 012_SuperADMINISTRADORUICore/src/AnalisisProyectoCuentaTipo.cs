/*
 * Groups analysis figures under one CuentaProyectoTipo, keeps a detail list of account entries and
 * picks an icon path for display. The constructor runs the base constructor and then fills Detalle
 * with an empty ListaAnalisisProyectoCuenta. Each stored setter keeps the value first and then
 * calls RaisePropertyChange with its own name. NombreCuentaTipo and RutaImagen have no backing
 * field and are worked out from CuentaTipo on every read. ListaAnalisisProyectoCuentaTipo is the
 * ObservableCollection that holds these entries.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class AnalisisProyectoCuentaTipo : AnalisisProyectoCalculo
    {
        private CuentaProyectoTipo _cuentaTipo;
        public AnalisisProyectoCuentaTipo()
            : base()
        {
            Detalle = new ListaAnalisisProyectoCuenta();
        }
        public CuentaProyectoTipo CuentaTipo
        {
            get { return _cuentaTipo; }
            set
            {
                _cuentaTipo = value;
                RaisePropertyChange("CuentaTipo");
            }
        }

        /// <summary>
        /// Yields an empty string when CuentaTipo is null. Assignments are ignored.
        /// </summary>
        public string NombreCuentaTipo
        {
            get 
            {
                string cuentaTipo = "";
                if (CuentaTipo != null)
                {
                    cuentaTipo = CuentaTipo.Nombre;
                }
                return cuentaTipo; 
            }
            set
            { }
        }

        private ListaAnalisisProyectoCuenta _detalle;
        public ListaAnalisisProyectoCuenta Detalle
        {
            get { return _detalle; }
            set
            {
                _detalle = value;
                RaisePropertyChange("Detalle");
            }
        }

        /// <summary>
        /// Maps CuentaTipo.Clave to an icon resource path inside the SuperADMINISTRADOR.UI
        /// assembly. The money icon is used when CuentaTipo is null and for any Clave outside 1 to
        /// 5. For example, Clave 4 gives shipping.png, and Clave 7 falls back to money.png. Clave 1
        /// maps to the same file as that fallback. The setter has an empty body, so the path can't
        /// be overridden from outside.
        /// </summary>
        public string RutaImagen
        {
            get
            {
                string ruta = "/SuperADMINISTRADOR.UI;component/Content/css/iconos/money.png";
                if (CuentaTipo != null)
                {
                    switch (CuentaTipo.Clave)
                    {
                        case 1:
                            ruta = "/SuperADMINISTRADOR.UI;component/Content/css/iconos/money.png";
                            break;
                        case 2:
                            ruta = "/SuperADMINISTRADOR.UI;component/Content/css/iconos/iconPaqueteria.png";
                            break;
                        case 3:
                            ruta = "/SuperADMINISTRADOR.UI;component/Content/css/iconos/user_add.png";
                            break;
                        case 4:
                            ruta = "/SuperADMINISTRADOR.UI;component/Content/css/iconos/shipping.png";
                            break;
                        case 5:
                            ruta = "/SuperADMINISTRADOR.UI;component/Content/css/iconos/money_dollar.png";
                            break;
                    }
                }
                return ruta;
            }
            set
            {

            }
        }
    }

    public class ListaAnalisisProyectoCuentaTipo : System.Collections.ObjectModel.ObservableCollection<AnalisisProyectoCuentaTipo>
    {

    }
}
