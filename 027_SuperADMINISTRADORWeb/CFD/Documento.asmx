<%@ WebService Language="C#" Class="SuperADMINISTRADOR.Web.CFD.Api.Documento" %>
