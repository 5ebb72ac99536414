/*
 * Data shapes for a change that moves a record from one house to another, linked by OLD_HOUSES_ID
 * and HOUSES_ID. HOUSES_CHANGEEntity is the bare change row. HOUSES_CHANGEEntity_TZ sets the old
 * and new room, type, unit and total price side by side for a ledger view. HOUSES_CHANGEList
 * bundles one change with the full old and new house, subscription, client and discount data. The
 * other classes are envelopes carrying a code, a message and either a list or an integer, and none
 * of the types holds logic.
 */
using System.Collections.Generic;

namespace CostSys.Business.Entities.HOUSES
{
    /// <summary>
    /// 外部台账tz
    /// </summary>
    public class HOUSES_CHANGEEntity_TZ
    {
        public int CHANGE_ID { get; set; }
        /// <summary>
        /// The old and new house ids are the pair this row links: each OLD_ field below describes
        /// the first house and each plain field describes the second.
        /// </summary>
        public int OLD_HOUSES_ID { get; set; }
        public int HOUSES_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string REMARK { get; set; }

        /// <summary>
        /// 室号
        /// </summary>
        public string ROOM_NO { get; set; }
        /// <summary>
        /// 户型
        /// </summary>
        public string HOUSES_TYPE { get; set; }
        /// <summary>
        /// 单元
        /// </summary>
        public string BALCONY_NAME { get; set; }
        /// <summary>
        /// 住宅总价
        /// </summary>
        public double TOTAL_PRICE { get; set; }

        /// <summary>
        /// 室号
        /// </summary>
        public string OLD_ROOM_NO { get; set; }
        /// <summary>
        /// 户型
        /// </summary>
        public string OLD_HOUSES_TYPE { get; set; }
        /// <summary>
        /// 单元
        /// </summary>
        public string OLD_BALCONY_NAME { get; set; }
        /// <summary>
        /// 住宅总价
        /// </summary>
        public double OLD_TOTAL_PRICE { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
    }
    public class HOUSES_CHANGEList_TZ
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<HOUSES_CHANGEEntity_TZ> resultData { get; set; }
    }
    public class HOUSES_CHANGEEntity
    {
        public int CHANGE_ID { get; set; }
        public int OLD_HOUSES_ID { get; set; }
        public int HOUSES_ID { get; set; }
        public string DELETE_FLAG { get; set; }
        public int OPER_ID { get; set; }
        public string OPER_TIME { get; set; }
        public string K2_FLAG { get; set; }
        public string K2_TIME { get; set; }
        public string REMARK { get; set; }
    }

    public class HOUSES_CHANGEQuery
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public int resultData { get; set; }
    }

    /// <summary>
    /// HOUSES_CHANGEList1 holds a plain list of change rows, while HOUSES_CHANGEList below holds a
    /// single change in detail.
    /// </summary>
    public class HOUSES_CHANGEList1
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public List<HOUSES_CHANGEEntity> resultData { get; set; }
    }

    public class HOUSES_CHANGEList
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
        public HOUSES_CHANGEEntity HOUSES_CHANGE { get; set; }
        public HOUSESEntity HOUSES { get; set; }
        public SUBSCRIPTIONEntity SUBSCRIPTION { get; set; }
        public List<HOUSES_CLIENTEntity> HOUSES_CLIENTList { get; set; }
        public List<HOUSES_DISCOUNTEntity> HOUSES_DISCOUNTList { get; set; }
        /// <summary>
        /// The OLD-prefixed members mirror the four members above for the house before the change,
        /// so both sides can be shown or compared from one response.
        /// </summary>
        public HOUSESEntity OLDHOUSES { get; set; }
        public SUBSCRIPTIONEntity OLDSUBSCRIPTION { get; set; }
        public List<HOUSES_CLIENTEntity> OLDHOUSES_CLIENTList { get; set; }
        public List<HOUSES_DISCOUNTEntity> OLDHOUSES_DISCOUNTList { get; set; }
    }
}
