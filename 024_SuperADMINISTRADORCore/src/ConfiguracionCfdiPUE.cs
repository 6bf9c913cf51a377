/*
 * Stores a configuration id and a single Empresas string; any list format inside that string is up
 * to its readers.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionCfdiPUE
    {
        private int _id;
        private string _empresas;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Empresas
        {
            get { return _empresas; }
            set { _empresas = value; }
        }
    }
}
