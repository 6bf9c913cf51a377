/*
 * Builds the report from its parameters, a company name and two lists, hiding the type group bands
 * and detail rows when Contenido is 1.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    partial class rptMovimientosSucursal
    {
        public rptMovimientosSucursal(SuperADMINISTRADOR.Core.rptMovimientosSucursalUI rptParametros, string NombreEmpresa, System.Collections.Generic.IList<object> listAM, System.Collections.Generic.IList<object> listAA)
        {
            // Must run before the Visible settings below, which use the bands it creates.
            InitializeComponent();

            _rptParametros = rptParametros;
            _nombreEmpresa = NombreEmpresa;
            _listAM = listAM;
            _listAA = listAA;

            // Contenido 1 hides these sections and the detail titles; any other value, such as 0
            // or 2, shows them.
            ghTipo.Visible = _rptParametros.Contenido == 1 ? false : true;
            gfTipo.Visible = _rptParametros.Contenido == 1 ? false : true;
            detail.Visible = _rptParametros.Contenido == 1 ? false : true;

            MostrarTitulosDetalle(_rptParametros.Contenido == 1 ? false : true);
        }

        private void ghTitulos_Format(object sender, System.EventArgs e)
        {
        }
    }
}
