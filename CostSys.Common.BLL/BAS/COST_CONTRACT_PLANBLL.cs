/*
 * Converts contract plan detail rows between data-access and business entities for reads, and
 * validates and imports a whole plan's detail rows. Reads go to COST_CONTRACT_PLANDAL and come
 * back either as field-mapped entity lists or as DataTables turned into entities by
 * CommonFunction.DataTableToEntity, with null passed through when the DAL yields null. The import
 * gives each row a new detail ID and a level taken from its hyphen-separated code. GetParent then
 * walks down from the top-level rows, using the instance field _dic to map IDs to codes and set
 * each child's parent ID. Rows are then checked against the standard account list, and only the
 * rows that remain are handed to the DAL.
 */
using CostSys.Business.Entities.BAS;
using CostSys.Common.DAL.BAS;
using CostSys.Common.Utility.Funtion;
using CostSys.Common.Utility.Helper;
using CostSys.DataAccess.Entities.BAS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CostSys.Common.BLL.BAS
{
    /// <summary>
    /// 合约规划projectPlan Business Logic Layer
    /// </summary>
    public class COST_CONTRACT_PLANBLL
    {
        /// <summary>
        /// 查找所有COST_CONTRACT_PLAN
        /// </summary>
        /// <returns></returns>
        public List<COST_CONTRACT_PLANEntity> GetAllCOST_CONTRACT_PLANList()
        {
            COST_CONTRACT_PLANDAL dal = new COST_CONTRACT_PLANDAL();
            IList<COST_CONTRACT_PLAN> cost_contract_PLANList = dal.GetAllCOST_CONTRACT_PLANList();

            // A null list from the DAL is returned as null rather than an empty list, so callers
            // must check for it.
            if (cost_contract_PLANList != null)
            {
                // Each data-access row is copied field by field through DataAccessToBussiness.
                return cost_contract_PLANList.Select<COST_CONTRACT_PLAN, COST_CONTRACT_PLANEntity>(DataAccessToBussiness).ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据PID查
        /// </summary>
        /// <returns></returns>
        public List<COST_CONTRACT_PLANEntity> GetCOST_CONTRACT_PLANByPID(int plan_id)
        {

            COST_CONTRACT_PLANDAL dal = new COST_CONTRACT_PLANDAL();
            // The DAL query runs once for the null check and again to get the table that is
            // converted; a null table yields null.
            if (dal.GetCOST_CONTRACT_PLANByPID(plan_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_CONTRACT_PLANEntity>(dal.GetCOST_CONTRACT_PLANByPID(plan_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据ID查
        /// </summary>
        /// <returns></returns>
        public List<COST_CONTRACT_PLANEntity> GetCOST_CONTRACT_PLANByID(int plan_id)
        {

            // Same pattern as the PID lookup, against the DAL's by-ID query.
            COST_CONTRACT_PLANDAL dal = new COST_CONTRACT_PLANDAL();
            if (dal.GetCOST_CONTRACT_PLANByID(plan_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_CONTRACT_PLANEntity>(dal.GetCOST_CONTRACT_PLANByID(plan_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 选择合约类型
        /// </summary>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public List<COST_CONTRACT_PLANEntity> GetCONTRACT_TYPE(int obj_id)
        {
            COST_CONTRACT_PLANDAL dal = new COST_CONTRACT_PLANDAL();
            // Rows are filtered by obj_id in the DAL and returned as plan entities; only a null
            // table is mapped to null here.
            if (dal.GetCONTRACT_TYPE(obj_id) != null)
            {
                return CommonFunction.DataTableToEntity<COST_CONTRACT_PLANEntity>(dal.GetCONTRACT_TYPE(obj_id));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 导入合约规划
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int ImportCOST_CONTRACT_PLAN(COST_CONTRACT_PLAN_MAINEntity model, ref string ErrMsg)
        {
            // The same DAL instance supplies the detail sequence numbers and performs the final
            // save.
            COST_CONTRACT_PLANDAL dal = new COST_CONTRACT_PLANDAL();

            //读取标准科目
            List<COST_ACCOUNTEntity> standard_list = new COST_ACCOUNTBLL().GetAllCOST_ACCOUNTList(1);

            //赋PLAN_DETAIL_ID,LEVEL字段，顶级PAR_ID为-1
            //重新赋值上级ID
            List<COST_CONTRACT_PLANEntity> lstSort = new List<COST_CONTRACT_PLANEntity>();
            foreach (var item in model.COST_CONTRACT_PLANLst)
            {
                // Every row gets a fresh ID from the detail sequence, so any IDs in the incoming
                // list are replaced before parents are linked.
                item.PLAN_DETAIL_ID = dal.GetSequence_Detail();
                // The level is the number of hyphens in the code: "01" is level 0, "01-02" is
                // level 1 and "01-02-03" is level 2.
                item.LEVEL = item.PLAN_DETAIL_DISPLAY_ID.Count(c => pileChar.Contains(c));
                if (item.LEVEL == 0)
                {
                    // Top-level rows get parent -1 and are seeded into _dic so GetParent can find
                    // their IDs by code.
                    item.PAR_ID = -1;
                    //添加到字典中
                    _dic.Add(item.PLAN_DETAIL_ID, item.PLAN_DETAIL_DISPLAY_ID);
                }
            }
            //所有子节点向上递归;
            foreach (var item in model.COST_CONTRACT_PLANLst.Where(p => p.LEVEL == 0).ToList())
            {
                // GetParent starts at level 0 with a root's code and recursively sets PAR_ID on
                // each descendant whose code, minus its last segment, equals its parent's code;
                // this must finish before the check below, which reads PAR_ID.
                GetParent(model.COST_CONTRACT_PLANLst, item.LEVEL, item.PLAN_DETAIL_DISPLAY_ID);
            }

            // 计量科目必须是末级，防止保存计量科目下级科目
            List<COST_ACCOUNTEntity> standard_leaf_list;
            // Rows whose code matches a standard account are skipped and left out of lstSort, so
            // only rows below the standard accounts are saved.
            foreach (var item in model.COST_CONTRACT_PLANLst)
            {
                // 科目中是否存在此计量科目的自级科目
                standard_leaf_list = standard_list.Where(p => p.ACCOUNT_DISPLAY_ID == item.PLAN_DETAIL_DISPLAY_ID).ToList();
                if (standard_leaf_list.Count > 0)
                {
                    continue;
                }
                // A saved row is marked as having no children.
                item.HASCHILD = false;

                // 对应标准科目的上级科目必须存在
                COST_CONTRACT_PLANEntity parModel = model.COST_CONTRACT_PLANLst.Where(p => p.PLAN_DETAIL_ID == item.PAR_ID).FirstOrDefault();
                // The parent is looked up by the detail ID linked above; a top-level row that is
                // not itself a standard account has PAR_ID -1, matches nothing, and stops the
                // import here.
                if (parModel == null)
                {
                    ErrMsg = "合约规划不存在上级科目,请核实。（当前合约规划：" + item.PLAN_DETAIL_DISPLAY_ID + " " + item.PLAN_DETAIL_NAME + "）";
                    return -1;
                }
                COST_ACCOUNTEntity parStandard = standard_list.Where(p => p.ACCOUNT_DISPLAY_ID == parModel.PLAN_DETAIL_DISPLAY_ID).FirstOrDefault();
                // The parent's code must be a standard account code; otherwise the import stops
                // with -1 and an ErrMsg naming the row.
                if (parStandard == null)
                {
                    ErrMsg = "合约规划的上级不在标准科目中,请检查编码。（当前合约规划：" + item.PLAN_DETAIL_DISPLAY_ID + " " + item.PLAN_DETAIL_NAME + "）";
                    return -1;
                }
                // PAR_ID is rewritten from the parent row's detail ID to the standard account's
                // ACCOUNT_ID. Example: with standard code "01-02" as ACCOUNT_ID 37, row "01-02-01"
                // is kept with PAR_ID 37, while rows "01" and "01-02" are dropped.
                item.PAR_ID = parStandard.ACCOUNT_ID;
                lstSort.Add(item);
            }
            // The model's list is replaced by the filtered rows before saving, and on success the
            // DAL's return value becomes the result.
            model.COST_CONTRACT_PLANLst = lstSort;

            int num = dal.ImportCOST_CONTRACT_PLAN(model, lstSort);
            return num;
        }

        /// <summary>
        /// Maps detail ID to display code for rows whose parents have been linked; it is an
        /// instance field, so entries added by one import remain for later calls on the same
        /// object.
        /// </summary>
        protected Dictionary<int, string> _dic = new Dictionary<int, string>();

        /// <summary>
        /// Separator between code segments, used both for counting levels and for cutting a code
        /// down to its parent's code.
        /// </summary>
        private string pileChar = "-";

        /// <summary>
        /// 递归向上找父节点
        /// </summary>
        /// <param name="all_lst">所有节点</param>
        /// <param name="level">父节点层级</param>
        /// <param name="parent_display_id">父节点编码</param>
        public void GetParent(List<COST_CONTRACT_PLANEntity> all_lst, int level, string parent_display_id)
        {
            try
            {
                // level arrives as the parent's level; after the increment it selects the parent's
                // direct children.
                level = level + 1;
                List<COST_CONTRACT_PLANEntity> list = all_lst.Where(p => p.LEVEL == level).ToList();
                if (list.Count > 0)
                {
                    // The parent's ID is found by searching _dic values for its code; if no entry
                    // matches, FirstOrDefault yields a default pair and parent_id is 0.
                    int parent_id = _dic.Where(p => p.Value == parent_display_id).FirstOrDefault().Key;
                    foreach (var item in list)
                    {
                        var temp = item.PLAN_DETAIL_DISPLAY_ID;
                        int index = temp.LastIndexOf(pileChar);
                        string parent = temp.Substring(0, temp.LastIndexOf(pileChar));
                        // A code with no hyphen, or with only a leading one, has no parent prefix
                        // and is skipped; at this level each code has at least one hyphen, so the
                        // Substring above never receives -1.
                        if (item.PLAN_DETAIL_DISPLAY_ID.LastIndexOf(pileChar) <= 0)
                        {
                            continue;
                        }
                        else if (parent_display_id == item.PLAN_DETAIL_DISPLAY_ID.Substring(0, item.PLAN_DETAIL_DISPLAY_ID.LastIndexOf(pileChar)))
                        {
                            var pid = "";
                            // Example: parent "01" with ID 5 matches child "01-02", whose code is
                            // added to _dic and whose PAR_ID becomes 5; "01-02" is then the parent
                            // for level-2 codes starting with "01-02-".
                            if (!_dic.TryGetValue(item.PLAN_DETAIL_ID, out pid))
                            {
                                _dic.Add(item.PLAN_DETAIL_ID, item.PLAN_DETAIL_DISPLAY_ID);
                            }
                            item.PAR_ID = parent_id;
                            GetParent(all_lst, level, item.PLAN_DETAIL_DISPLAY_ID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception at this level or in deeper calls is logged and not rethrown, so
                // the import goes on with whatever PAR_ID values were already set.
                LogHelper.WriteLog(typeof(COST_CONTRACT_PLANBLL), ex);
            }
        }

        /// <summary>
        /// 将 Data Access Entity 变成 Business Entity
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private COST_CONTRACT_PLANEntity DataAccessToBussiness(COST_CONTRACT_PLAN entity)
        {
            // Copies twelve fields; LEVEL and HASCHILD, which the import sets, are not part of
            // this mapping.
            COST_CONTRACT_PLANEntity cost_contract_PLANEntity = new COST_CONTRACT_PLANEntity
            {
                PLAN_DETAIL_ID = entity.PLAN_DETAIL_ID,
                PLAN_ID = entity.PLAN_ID,
                PAR_ID = entity.PAR_ID,
                PLAN_DETAIL_DISPLAY_ID = entity.PLAN_DETAIL_DISPLAY_ID,
                PLAN_DETAIL_NAME = entity.PLAN_DETAIL_NAME,
                CONTRACT_TYPE = entity.CONTRACT_TYPE,
                APPORTION_TYPE = entity.APPORTION_TYPE,
                TYPE = entity.TYPE,
                PRICE_PERCENT = entity.PRICE_PERCENT,
                DELETE_FLAG = entity.DELETE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME
            };
            return cost_contract_PLANEntity;
        }

        /// <summary>
        /// 将 Business Entity 变成 Data Access Entity
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private COST_CONTRACT_PLAN BussinessToDataAccess(COST_CONTRACT_PLANEntity entity)
        {
            // Reverse of DataAccessToBussiness over the same twelve fields.
            COST_CONTRACT_PLAN cost_contract_PLAN = new COST_CONTRACT_PLAN
            {
                PLAN_DETAIL_ID = entity.PLAN_DETAIL_ID,
                PLAN_ID = entity.PLAN_ID,
                PAR_ID = entity.PAR_ID,
                PLAN_DETAIL_DISPLAY_ID = entity.PLAN_DETAIL_DISPLAY_ID,
                PLAN_DETAIL_NAME = entity.PLAN_DETAIL_NAME,
                CONTRACT_TYPE = entity.CONTRACT_TYPE,
                APPORTION_TYPE = entity.APPORTION_TYPE,
                TYPE = entity.TYPE,
                PRICE_PERCENT = entity.PRICE_PERCENT,
                DELETE_FLAG = entity.DELETE_FLAG,
                OPER_ID = entity.OPER_ID,
                OPER_TIME = entity.OPER_TIME
            };

            return cost_contract_PLAN;
        }

    }
}
