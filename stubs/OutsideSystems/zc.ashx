<%-- Stand-in for the ZhaoCai tendering platform's HTTP API (appSettings ZCConnect + sync / syncSettle), see ZhaoCaiApi.cs --%>
<%@ WebHandler Language="C#" Class="OutsideSystems.ZhaoCaiApi" %>
