namespace SuperADMINISTRADOR.Web.Views.Home
{
    public partial class Error404 : System.Web.Mvc.ViewPage
    {
    }
}
