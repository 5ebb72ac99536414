<%-- Stand-in for NC ERP's SOAP service SRMMainService (INCWebReceiver / INCReceiverSRMintf), see NCService.cs --%>
<%@ WebHandler Language="C#" Class="OutsideSystems.NCService" %>
