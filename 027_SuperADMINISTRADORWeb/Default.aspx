<%@ Page Language="C#" AutoEventWireup="true" Inherits="SuperADMINISTRADOR.Web.DefaultSilverlight" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>SuperADMINISTRADOR</title>
    <style type="text/css">html, body { height: 100%; overflow: auto; } body { padding: 0; margin: 0; } #silverlightControlHost { height: 100%; }</style>
</head>
<body>
    <form id="form1" runat="server" style="height:100%">
    <div id="silverlightControlHost">
        <object data="data:application/x-silverlight-2," type="application/x-silverlight-2" width="100%" height="100%">
            <param name="source" value="ClientBin/SuperADMINISTRADOR.UI.xap"/>
            <param name="background" value="white" />
            <param name="minRuntimeVersion" value="5.0.61118.0" />
            <param name="autoUpgrade" value="true" />
            <a href="http://go.microsoft.com/fwlink/?LinkID=149156&amp;v=5.0.61118.0" style="text-decoration:none">Microsoft Silverlight</a>
        </object>
    </div>
    </form>
</body>
</html>
