<%-- Stand-in for NC Cloud's HTTP JSON API (appSettings NccConnect / NccConnect_KF), see NccApi.cs --%>
<%@ WebHandler Language="C#" Class="OutsideSystems.NccApi" %>
