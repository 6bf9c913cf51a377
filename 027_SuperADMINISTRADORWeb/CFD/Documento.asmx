<%@ WebService Language="C#" Class="SuperADMINISTRADOR.Web.CFD.Documento" %>
