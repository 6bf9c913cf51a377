namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The id, key, name and stage of an opportunity, as Crm/BuscarOportunidadPorUsuario answers the client.
    /// </summary>
    public class OportunidadDTO
    {
        public int Id { get; set; }

        public int Clave { get; set; }

        public string Nombre { get; set; }

        public EtapaVenta Etapa { get; set; }
    }
}
