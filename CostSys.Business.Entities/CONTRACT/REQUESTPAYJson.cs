/*
 * Groups one REQUESTPAYParentJson header with two detail lists; each list is null until assigned,
 * not empty.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.CONTRACT
{
    public class REQUESTPAYJson
    {
        public REQUESTPAYParentJson parent { get; set; }
        public List<REQUESTPAYChildrens1Json> childrens1 { get; set; }
        public List<REQUESTPAYChildrens2Json> childrens2 { get; set; }
    }
}
