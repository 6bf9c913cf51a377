namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Socio-economic level catalogue entry. It raises no change notifications, so screens see
    /// edits only on rebind.
    /// </summary>
    public class NivelSocioEconomico
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// se usa para determinar el identificador del registro en la base de datos
        /// </summary>
        public int Id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// se usa para asignar la clave del nivel socio económico
        /// </summary>
        public int Clave { get { return _clave; } set { _clave = value; } }
        /// <summary>
        /// se usa para capturar el nombre del nivel socio económico
        /// </summary>
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        public NivelSocioEconomico() { }
    }
}
