<%-- Stand-in for XB's SOAP callbackService (costCallback / callback), see XBService.cs --%>
<%@ WebHandler Language="C#" Class="OutsideSystems.XBService" %>
