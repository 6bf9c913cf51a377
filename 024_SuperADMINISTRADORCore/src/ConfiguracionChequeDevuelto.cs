/*
 * Plain id-and-label pair with auto-properties and no serialization attributes.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionChequeDevuelto
    {
        public int Id { get; set; }
        public string Etiqueta { get; set; }
    }
}
