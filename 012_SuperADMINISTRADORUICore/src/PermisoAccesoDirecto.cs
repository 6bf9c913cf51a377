/*
 * Plain shortcut permission linking an IdLink to a screen name, with a Mantenimiento flag.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class PermisoAccesoDirecto
    {
        private int _idLink;
        private string _nombrePantalla;
        /// <summary>
        /// Defaults to true, so a permission built without setting it has Mantenimiento on.
        /// </summary>
        private bool _mantenimiento = true;

        public int IdLink
        {
            set { _idLink = value; }
            get { return _idLink; }
        }

        public string NombrePantalla
        {
            set { _nombrePantalla = value; }
            get { return _nombrePantalla; }
        }

        public bool Mantenimiento
        {
            set { _mantenimiento = value; }
            get { return _mantenimiento; }
        }
    }
}
