<%@ WebService Language="C#" Class="SuperADMINISTRADOR.Web.Api.Movil.GpsTrack" %>
