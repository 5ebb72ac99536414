<%@ WebService Language="C#" Class="CostSys.BusinessService.REPORTService" %>
