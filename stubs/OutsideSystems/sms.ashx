<%-- Stand-in for the SMS gateway (appSettings SmsGateway), see SmsGateway.cs --%>
<%@ WebHandler Language="C#" Class="OutsideSystems.SmsGateway" %>
