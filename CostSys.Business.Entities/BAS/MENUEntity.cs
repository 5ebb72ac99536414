/*
 * Menu rows that point to a parent through MENU_PAR_ID, with a list envelope and an int-result
 * envelope.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.BAS
{
    /// <summary>
    /// 菜单实体类
    /// </summary>
    public class MENUEntity
    {
        public int MENU_ID{get;set;}
        public string MENU_NAME { get; set; }
        public int MENU_PAR_ID{get;set;}
        public string MENU_IMG_INDEX{get;set;}
        /// <summary>
        /// A string rather than a bool, unlike HASCHILD on COST_CONTRACT_PLANEntity, so its values
        /// are whatever the filler writes.
        /// </summary>
        public string HAVE_CHILD { get; set; }
        public string MODULE_TYPE { get; set; }
    }

    public class MENUList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<MENUEntity> resultData { get; set; }
    }

    public class MENUQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }
}
