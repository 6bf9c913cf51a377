<%@ Page Language="C#" Inherits="SuperADMINISTRADOR.Web.Views.Reportes.VisualizadorSL" %>
<%@ Register Assembly="DataDynamics.ActiveReports" Namespace="DataDynamics.ActiveReports.Web" TagPrefix="ActiveReportsWeb" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Reporte</title></head>
<body style="margin:0">
    <form id="form1" runat="server">
        <div id="hasRecords" runat="server">
            <div id="printer_bar" runat="server">
                <a href="<%= Url.Content("~/Reportes/ExportarReporte/XLS") %>">Exportar a Excel</a>
                <a href="<%= Url.Content("~/Reportes/ExportarReporte/RTF") %>">Exportar a Word</a>
            </div>
            <ActiveReportsWeb:WebViewer ID="viewer" runat="server" Width="100%" Height="95%" />
        </div>
        <div id="noHasRecords" runat="server" visible="false">No existen registros con los criterios indicados.</div>
    </form>
</body>
</html>
