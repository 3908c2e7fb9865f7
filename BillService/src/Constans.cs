/*
 * Holds constant strings for the bill module's configuration folder path and configuration file
 * name.
 */
namespace BillService
{
    public class Constans
    {

        /** 仓单配置文件路径以及文件名 *****************************************/
        //仓单配置文件路径
        public const string  ErrorCONFIGPATH="BillModule/Config/";

        //仓单配置文件名
        public const string BillCONFIGNAME = "Bill.xml";

  }
}
