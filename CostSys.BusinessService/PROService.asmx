<%@ WebService Language="C#" Class="CostSys.BusinessService.PROService" %>
