namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class REQUESTPAY
    {
        #region Private Fields
        private int mREQUESTPAY_ID;
        private string mREQUESTPAY_DISPLAY_ID;
        private int mOBJ_ID;
        private int mCOMPANY_ID;
        private int mCONTRACT_ID;
        private string mNO_CONTRACT_FLAG;
        private string mREQUESTPAY_TYPE;
        private string mSUBITEM;
        private double mPRODUCTION_VALUE;
        private string mWITHHOLD_FLAG;
        private double mREQUESTPAY_SUM;
        private double mWITHHOLD_SUM;
        private double mREAL_SUM;
        private string mREMARK;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mDELETE_FLAG;
        private int mOPER_ID;
        private string mOPER_TIME;
        private double mAPPLY_SUM;
        private string mPARTNERB_UNIT;
        private string mBANK_ACCOUNTB;
        private string mPARTNERB_CARD_NO;
        private string mWEEKPLAN_FLAG;
        private double mTOTAL_PRODUCTION_VALUE;
        private double mTOTAL_REAL_SUM;
        private double mTOTAL_WITHHOLD_SUM;
        private double mTOTAL_PAY_SUM;
        private string mPERSON_FLAG;
        private string mHS_TYPE;
        private string mSZ_TYPE;
        private string mHS_NAME;
        private string mSZ_NAME;
        private string mPAYMENT_TYPE;
        private string mRATE;
        private double mAPPROVED_PAYABLE_SUM;
        private string mPARTNERA_UNIT;
        private string mBANK_ACCOUNTB_CONTRACT;
        private string mPARTNERB_CARD_NO_CONTRACT;
        private string mSUPPLY_SAP_ID;
        private string mISPURCHASE;
        private string mPURCHASE_ID;
        private string mISPREPAID;
        private double mTOTAL_DD_REAL_SUM;
        private double mTOTAL_DD_APPLY_SUM;
        private string mACCOUNT_CYCLE;
        private string mPROCESSID;
        private string mTAXRATE;
        private double mTAXAMOUNT;
        private string mFKZY;
        private string mPAY_SOURCE;
        private string mNCC_STATUS;
        private int mNCC_COUNT;
        private string mASSET_TYPE;
        #endregion
    }
}
