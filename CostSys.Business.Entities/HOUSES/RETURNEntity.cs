/*
 * Defines two response envelopes for house returns: RETURNQuery, whose resultData is a single
 * integer, and RETURNList, whose resultData is a list of RETURNEntity records. Both also carry
 * resultCode and resultMsg as strings.
 */
using System.Net.Http;
using System.Collections.Generic;

namespace CostSys.Business.Entities.HOUSES
{
    /// <summary>
    /// 退房Entity
    /// <para>HOUSES_RETURN</para>
    /// <para>退房</para>
    /// </summary>
    public class RETURNQuery
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public int resultData { get; set; }
    }

    public class RETURNList
    {
        /// <summary>返回码</summary>
        public string resultCode { get; set; }
        /// <summary>返回消息</summary>
        public string resultMsg { get; set; }
        /// <summary>返回数据</summary>
        public List<RETURNEntity> resultData { get; set; }
    }
}
