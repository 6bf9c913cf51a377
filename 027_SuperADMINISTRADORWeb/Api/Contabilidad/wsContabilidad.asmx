<%@ WebService Language="C#" Class="SuperADMINISTRADOR.Web.Api.Contabilidad.wsContabilidad" %>
