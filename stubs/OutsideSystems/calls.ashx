<%-- Reads back the calls the outside-system stand-ins recorded (JSON array, ?system=K2 etc. to filter), see Calls.cs --%>
<%@ WebHandler Language="C#" Class="OutsideSystems.Calls" %>
