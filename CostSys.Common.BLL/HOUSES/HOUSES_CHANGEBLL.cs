/*
 * Gathers and records changes to HOUSES listings through HOUSES_CHANGEDAL, HOUSESDAL and
 * SUBSCRIPTIONDAL. GetCHANGEInfoByHouses_ID pairs a change record with two snapshots of the house,
 * its subscription, its clients and its discounts: one loaded by the change record's own HOUSES_ID
 * and one loaded by the ID passed in. Creation and both approval variants pass straight through to
 * HOUSES_CHANGEDAL and return its int result. The list query fills each change row with room and
 * price details, fetched one house at a time through HOUSESBLL.
 */
using CostSys.Business.Entities.HOUSES;
using CostSys.Common.DAL.HOUSES;
using CostSys.Common.Utility.Funtion;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.BLL.HOUSES
{
    public class HOUSES_CHANGEBLL
    {
        /// <summary>
        /// Uses the first change record found for houses_id and returns null when there is none, so
        /// callers must handle null rather than an empty HOUSES_CHANGEList.
        /// </summary>
        public HOUSES_CHANGEList GetCHANGEInfoByHouses_ID(int houses_id)
        {
            var config = new HOUSES_CHANGEDAL();

            var model = CommonFunction.DataTableToEntity<HOUSES_CHANGEEntity>(config.GetHOUSES_CHANGEByHOUSES_ID(houses_id)).FirstOrDefault();
            HOUSES_CHANGEList _hcList = new HOUSES_CHANGEList();
            if (model == null)
                return null;
            SUBSCRIPTIONDAL sdal = new SUBSCRIPTIONDAL();
            HOUSESDAL hdal = new HOUSESDAL();
            // The four loads keyed by model.HOUSES_ID are the ones marked as pre-change backups.
            // They use the change record's own HOUSES_ID, not the argument.
            Business.Entities.HOUSES.HOUSESEntity _histentity = CommonFunction.DataTableToEntity<Business.Entities.HOUSES.HOUSESEntity>(hdal.GetHOUSESByID(model.HOUSES_ID)).FirstOrDefault();//修改前备份房源
            Business.Entities.HOUSES.SUBSCRIPTIONEntity _histscr = CommonFunction.DataTableToEntity<Business.Entities.HOUSES.SUBSCRIPTIONEntity>(sdal.GetSUBSCRIPTIONByHOUSES_ID(model.HOUSES_ID)).FirstOrDefault();//修改前备份认购
            List<HOUSES_CLIENTEntity> _histcltlist = CommonFunction.DataTableToEntity<HOUSES_CLIENTEntity>(hdal.GetHOUSESCLIENTByHouses_ID(model.HOUSES_ID));//修改前备份客户
            List<HOUSES_DISCOUNTEntity> _histzklist = CommonFunction.DataTableToEntity<HOUSES_DISCOUNTEntity>(hdal.GetHOUSESDISCOUNTByHouses_ID(model.HOUSES_ID));//修改前备份折扣
            // The four loads keyed by houses_id are the ones marked as post-change. When
            // model.HOUSES_ID equals houses_id, both groups read the same rows.
            var _newmodel = CommonFunction.DataTableToEntity<Business.Entities.HOUSES.HOUSESEntity>(hdal.GetHOUSESByID(houses_id)).FirstOrDefault();//修改后房屋对象
            Business.Entities.HOUSES.SUBSCRIPTIONEntity _newscr = CommonFunction.DataTableToEntity<Business.Entities.HOUSES.SUBSCRIPTIONEntity>(sdal.GetSUBSCRIPTIONByHOUSES_ID(houses_id)).FirstOrDefault();//修改后认购对象
            List<HOUSES_CLIENTEntity> _newcltlist = CommonFunction.DataTableToEntity<HOUSES_CLIENTEntity>(hdal.GetHOUSESCLIENTByHouses_ID(houses_id));//修改后客户
            List<HOUSES_DISCOUNTEntity> _newzklist = CommonFunction.DataTableToEntity<HOUSES_DISCOUNTEntity>(hdal.GetHOUSESDISCOUNTByHouses_ID(houses_id));//修改后折扣
            _hcList.HOUSES_CHANGE = model;
            // Values loaded by model.HOUSES_ID go into HOUSES, HOUSES_CLIENTList,
            // HOUSES_DISCOUNTList and SUBSCRIPTION. Values loaded by houses_id go into the
            // OLD-prefixed properties.
            _hcList.HOUSES = _histentity;
            _hcList.OLDHOUSES = _newmodel;
            _hcList.HOUSES_CLIENTList = _histcltlist;
            _hcList.OLDHOUSES_CLIENTList = _newcltlist;
            _hcList.HOUSES_DISCOUNTList = _histzklist;
            _hcList.OLDHOUSES_DISCOUNTList = _newzklist;
            _hcList.SUBSCRIPTION = _histscr;
            _hcList.OLDSUBSCRIPTION = _newscr;
            return _hcList;
        }

        /// <summary>
        /// 创建房源变更记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int CreateHOUSES_CHANGE(HOUSES_CHANGEEntity model, SUBSCRIPTIONEntity subEntity, List<HOUSES_CLIENTEntity> list, List<HOUSES_DISCOUNTEntity> zklist)
        {
            // The change record, subscription, clients and discounts are handed to the DAL in a
            // single call, and the DAL decides how they are written.
            HOUSES_CHANGEDAL config = new HOUSES_CHANGEDAL();
            return config.CreateHOUSES_CHANGE(model, subEntity, list, zklist);

        }

        /// <summary>
        /// 变更审批
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ApprovalHOUSES_CHANGEByID(int id, string k2_flag, string k2_time)
        {
            var config = new CostSys.Common.DAL.HOUSES.HOUSES_CHANGEDAL();
            return config.ApprovalHOUSES_CHANGEByID(id, k2_flag, k2_time);
        }
        /// <summary>
        /// 变更审批
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ApprovalHOUSES_CHANGEByID2(int id, string k2_flag, string k2_time)
        {
            // Takes the same arguments as ApprovalHOUSES_CHANGEByID but calls the DAL's second
            // approval method. At this layer the two methods are identical apart from that call.
            var config = new CostSys.Common.DAL.HOUSES.HOUSES_CHANGEDAL();
            return config.ApprovalHOUSES_CHANGEByID2(id, k2_flag, k2_time);
        }

        /// <summary>
        /// Filters change rows by project, BALCONY and room number, all passed as strings. Returns
        /// null only when the DAL returns a null table.
        /// </summary>
        public List<HOUSES_CHANGEEntity_TZ> GETHOUSES_CHANGELIST(string obj_id, string balcony_id, string room_no)
        {
            var config = new CostSys.Common.DAL.HOUSES.HOUSES_CHANGEDAL();
            var dt = config.GETHOUSES_CHANGELIST(obj_id, balcony_id, room_no);
            if(dt != null)
            {
                List<HOUSES_CHANGEEntity_TZ> model = CommonFunction.DataTableToEntity<HOUSES_CHANGEEntity_TZ>(dt);
                foreach (var item in model)
                {
                    // Creates a new HOUSESBLL and makes one house lookup per row, so a list of n
                    // changes issues n extra lookups.
                    HOUSESBLL hb = new HOUSESBLL();
                    var m=hb.GetHOUSESByID_TZ(item.HOUSES_ID);
                    // m is used without a null check, so every listed HOUSES_ID must resolve to a
                    // house. The four copied fields overwrite whatever the change row held.
                    item.ROOM_NO = m.ROOM_NO;
                    item.TOTAL_PRICE = m.TOTAL_PRICE;
                    item.HOUSES_TYPE = m.HOUSES_TYPE;
                    item.BALCONY_NAME = m.BALCONY_NAME;
                }
                return model;
            }
            return null;
        }
    }
}
