<%-- Stand-in for Weaver e-cology's HTTP form API (appSettings ECConnect / ECConnectSearch), see EcApi.cs --%>
<%@ WebHandler Language="C#" Class="OutsideSystems.EcApi" %>
