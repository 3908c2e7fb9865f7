/*
 * Gathers the bank module's configuration folder paths, file names, node names and a page size as
 * compile-time constants, with no state or behaviour of its own.
 */
namespace BankView
{
    class Constant
    {
        public const string CONFIGPATH = "BANKModule\\Config";
        public const string CONFIGNAME = "BANKTradeConfig.xml";
        //对接二 的配置文件名
        public const string CONFIGTWONAME = "BANKTwoTradeConfig.xml";
        public const string RESOURCEFILENAME = "Bank.ch.resources";
        /// <summary>
        /// Unlike CONFIGPATH, this ends in a separator, so a file name can be appended directly,
        /// e.g. BANKINIPATH + REGESTNAME gives BANKModule\Config\BANKItems\BankRegest.ini.
        /// </summary>
        public const string BANKINIPATH = "BANKModule\\Config\\BANKItems\\";
        //控件配置文件
        public const string UICONFIG = "BankControlConfig.xml";
        //转入转出文件名
        public const string INOUTFUNDNAME = "BankInOutFund.ini";
        //银证登记文件名
        public const string REGESTNAME = "BankRegest.ini";
        //银期转帐文件名
        public const string TRANSFERNAME = "BankTransfer.ini";
        //资金流水文件名
        public const string FUNDFLOWNAME = "BankFundFlow.ini";
        //签约银行文件名
        public const string SUBBANKNAME = "BankSubBank.ini";
        public const string INOUTFUNDNODENAME = "InOutFund";
        public const string REGESTNODENAME = "Regest";
        public const string TRANSFERNODENAME = "Transfer";
        public const string FUNDFLOWNODENAME = "FundFlow";
        public const string SUBBANKNODENAME = "SubBankInfo";
        public const string SUBBANKINFO = "SubBankInfo.xml";
        public const string SPECIALBANK = "BankSpecial.xml";
        /// <summary>
        /// Being const, the value is copied into callers at compile time, so other assemblies see a
        /// change only after they are rebuilt.
        /// </summary>
        public const int PerPageNumber = 100;
    }
}
