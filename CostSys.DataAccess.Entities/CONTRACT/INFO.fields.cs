namespace CostSys.DataAccess.Entities.CONTRACT
{
    public partial class INFO
    {
        #region Private Fields
        private string mC_GUID;
        private int mCONTRACT_ID;
        private string mCONTRACT_DISPLAY_ID;
        private int mOBJ_ID;
        private int mCOMPANY_ID;
        private string mCONTRACT_NAME;
        private string mCONTRACT_TYPE;
        private string mPARTNERB_UNIT;
        private string mPARTNERB_PERSON;
        private string mPARTNERC_UNIT;
        private string mPARTNERC_PERSON;
        private string mCONTRACT_NATURE;
        private string mISMAIN;
        private int mMAIN_CONTRACT_ID;
        private string mNO_CONTRACT_FLAG;
        private double mCONTRACT_SUM;
        private double mNOCOST_SUM;
        private double mSUPPLY_SUM;
        private double mUSABLE_SUM;
        private string mCONTRACT_DATE;
        private string mPLAN_DESC;
        private string mK2_FLAG;
        private string mK2_TIME;
        private string mDELETE_FLAG;
        private string mREMARK;
        private int mOPER_ID;
        private string mOPER_TIME;
        private string mPARTNERA_UNIT;
        private string mPARTNERA_PERSON;
        private string mCONTRACT_SUB_TYPE;
        private string mPLAN_PAYFEE_DATE;
        private int mMID_ACCOUNT_ID;
        private string mGH_FLAG;
        private string mCROSS_FLAG;
        private string mEXECUTE_FLAG;
        private string mPARTNERB_CARD_NO;
        private string mPARTNERC_CARD_NO;
        private string mMAIN_CONTRACT_DISPLAY_ID;
        private int mCONTRACT_PAGES;
        private string mBANK_ACCOUNTB;
        private string mBANK_ACCOUNTC;
        private string mNOPAY_FLAG;
        private string mEFT_FLAG;
        private string mREFUND_FLAG;
        private string mCREATE_K2_FLAG;
        private string mPAYMENT_TYPE;
        private string mCHANGE_FLAG;
        private string mISPURCHASE;
        private string mPURCHASE_ID;
        private string mISFRAME;
        private string mTEMP_FLAG;
        private string mPURCHASE_FLAG;
        private string mDEPT;
        private string mLINKUSER;
        private string mLINKPHONE;
        private string mPERIOD;
        private string mBEGINDATE;
        private string mENDDATE;
        private string mWARNNING_FLAG;
        private string mAMORTIZATION_FLAG;
        private string mTAX;
        private double mDEPOSIT;
        private string mBILL_TYPE;
        private string mCOST_ATTR;
        private string mPURCHASE_TYPE;
        private string mPROCESSID;
        private string mZC_PROCESSID;
        private double mZC_SETTLEMENT_FEE;
        private string mZC_FLAG;
        private string mZC_REMARK;
        #endregion
    }
}
