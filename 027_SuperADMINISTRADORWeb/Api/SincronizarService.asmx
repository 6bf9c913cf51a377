<%@ WebService Language="C#" Class="SuperADMINISTRADOR.Web.Api.SincronizarService" %>
