using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ArticulosServicios : PaginaBase
    {
    }
}
