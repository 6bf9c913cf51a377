/*
 * Holds a name and a key string for one entry, with no checks; both values start null and pass
 * through their properties unchanged.
 */
namespace VelleLio.Silverlight.Controls.Core
{
    /// <summary>
    /// The parameterless constructor leaves both fields null until the caller sets them.
    /// </summary>
    public class EntidadNacimientoCURP
    {
        private string _nombre;
        private string _clave;
        public EntidadNacimientoCURP()
        { }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }


    }
}
