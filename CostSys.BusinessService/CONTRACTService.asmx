<%@ WebService Language="C#" Class="CostSys.BusinessService.CONTRACTService" %>
