/*
 * Hands a batch of business entities to the data layer in one static call.
 */
namespace CostSys.Common.BLL.BAS
{
    using CostSys.Business.Entities.BAS;
    using CostSys.Common.DAL.BAS;
    using System.Collections.Generic;

    public class BUSINESS_SHANGMAOBLL
    {
        public static void CreateBusiness_SHANGMAO(List<BUSINESS_SHANGMAOEntity> list,out string ErrMsg)
        {
            // ErrMsg must be assigned before it can go by ref, so it starts empty and holds
            // whatever error text the DAL writes.
            ErrMsg = ""; BUSINESS_SHANGMAODAL.CreateBusiness_SHANGMAO(list,ref ErrMsg);
        }
    }
}
