namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Registro importado de un catálogo de clave y nombre.
    /// </summary>
    public class ClaveNombreImportar : EntidadBaseImportar
    {
        public int Clave { get; set; }
        public string Nombre { get; set; }
    }
}
