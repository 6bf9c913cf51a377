<%@ WebService Language="C#" Class="SuperADMINISTRADOR.Web.ServiciosWebSuperADMINISTRADOR" %>
