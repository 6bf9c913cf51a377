namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Order of the customers/suppliers in the audit circular letters (ServiciosCircularAuditoriaSaldo):
    /// the client's "Ordenado" combo sends 1 (Clave) or 2 (Nombre).
    /// </summary>
    public enum eOrdenado
    {
        Clave = 1,
        Nombre = 2
    }
}
