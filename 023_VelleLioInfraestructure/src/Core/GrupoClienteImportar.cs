namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Grupo de clientes importado, con el tipo de grupo al que pertenece (TipoClave 0: sin tipo).
    /// </summary>
    public class GrupoClienteImportar : EntidadBaseImportar
    {
        public int Clave { get; set; }
        public string Nombre { get; set; }
        public int TipoClave { get; set; }
        public string TipoNombre { get; set; }
    }
}
