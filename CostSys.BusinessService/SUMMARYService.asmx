<%@ WebService Language="C#" Class="CostSys.BusinessService.SUMMARYService" %>
