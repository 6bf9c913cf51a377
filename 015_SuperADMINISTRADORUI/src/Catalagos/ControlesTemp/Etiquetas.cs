/*
 * Holds the confirmation text shown before deleting a record.
 */
namespace SuperADMINISTRADOR.UI.Catalagos.ControlesTemp
{
    public static class Etiquetas
    {
        public static string Eliminar { get { return "¿Esta seguro de eliminar?"; } set { } }
    }
}
