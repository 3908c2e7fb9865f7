/*
 * One record from a delivery query. All twenty-one values are kept as the received text, and the
 * properties return them either as text or converted to long, short or double on each read.
 * ToString writes every field back out as a tag named after the field.
 */
using System;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// Every property except WarehouseName is read-only.
    /// </summary>
    public class SaleDeliveryQueryResultCollectionVO
    {
        //Attribute.
        private String DAI = String.Empty;
        /// <summary>
        /// Each field starts as an empty string, so the text properties return "" rather than null
        /// when a value was never filled.
        /// </summary>
        private String COI = String.Empty;
        private String CON = String.Empty;
        private String WHI = String.Empty;
        private String WHN = String.Empty;
        private String DQ = String .Empty;
        private String AQ = String.Empty;
        private String U = String.Empty;
        private String DD = String.Empty;
        private String DS = String.Empty;
        private String IN = String.Empty;
        private String FDF = String.Empty;
        private String FIF = String.Empty;
        private String FSF = String .Empty;
        private String FTF = String.Empty;
        private String DF = String.Empty;
        private String IF = String .Empty;
        private String SF = String.Empty;
        private String TF = String.Empty;
        private String CT = String.Empty;
        private String UT = String.Empty;

        //Attribute_GET.
        public Int64 DeliveryApplyID
        {
            // The apply ID is parsed to a long on every read through ConvertType.StrToLong.
            get { return ConvertType.StrToLong(DAI); }
        }

        public String CommodityID
        {
            get { return COI; }
        }

        public String CommodityName
        {
            get { return CON; }
        }

        public String WarehouseID
        {
            get { return WHI; }
        }

        public String WarehouseName
        {
            // This is the only setter in the class, so code holding a record can replace the
            // warehouse name after it is received. The new name is also what ToString writes.
            set { WHN = value; }
            get { return WHN; }
        }

        public Int64 DeliveryQty
        {
            get { return ConvertType.StrToLong(DQ); }
        }

        public Int64 ApplyQty
        {
            get { return ConvertType.StrToLong(AQ); }
        }

        public String Unit
        {
            get { return U; }
        }

        public String DeliveryDate
        {
            get { return DD; }
        }

        public Int16 Status
        {
            // DS and IN are parsed to Int16 through ConvertType.StrToShort.
            get { return ConvertType.StrToShort(DS); }
        }

        public Int16 IsChooseNo
        {
            get { return ConvertType.StrToShort(IN); }
        }

        public Double FrozenDeliveryFee
        {
            // The four frozen fees (FDF, FIF, FSF, FTF) pair with the four fees that follow (DF,
            // IF, SF, TF), in the same order of delivery, insurance, storage and trustee. All
            // eight are parsed to double.
            get { return ConvertType.StrToDouble(FDF); }
        }

        public Double FrozenInsuranceFee
        {
            get { return ConvertType.StrToDouble(FIF); }
        }

        public Double FrozenStorageFee
        {
            get { return ConvertType.StrToDouble(FSF); }
        }

        public Double FrozenTrusteeFee
        {
            get { return ConvertType.StrToDouble(FTF); }
        }

        public Double DeliveryFee
        {
            get { return ConvertType.StrToDouble(DF); }
        }

        public Double InsuranceFee
        {
            get { return ConvertType.StrToDouble(IF); }
        }

        public Double StorageFee
        {
            get { return ConvertType.StrToDouble(SF); }
        }

        public Double TrusteeFee
        {
            get { return ConvertType.StrToDouble(TF); }
        }

        /// <summary>
        /// The create and update times stay as text and are not parsed.
        /// </summary>
        public String CreateTime
        {
            get { return CT; }
        }

        public String UpdateTime
        {
            get { return UT; }
        }

        public override string ToString()
        {
            StringBuilder st = new StringBuilder();

            // The order differs from the declarations: COI and CON come before DAI, and UT comes
            // before CT at the end.
            st.Append("<COI>" + COI + "</COI>");
            st.Append("<CON>" + CON + "</CON>");
            st.Append("<DAI>" + DAI + "</DAI>");
            st.Append("<WHI>" + WHI + "</WHI>");
            st.Append("<WHN>" + WHN + "</WHN>");
            st.Append("<DQ>" + DQ + "</DQ>");
            st.Append("<AQ>" + AQ + "</AQ>");
            st.Append("<U>" + U + "</U>");
            st.Append("<DD>" + DD + "</DD>");
            st.Append("<DS>" + DS + "</DS>");
            st.Append("<IN>" + IN + "</IN>");
            st.Append("<FDF>" + FDF + "</FDF>");
            st.Append("<FIF>" + FIF + "</FIF>");
            st.Append("<FSF>" + FSF + "</FSF>");
            st.Append("<FTF>" + FTF + "</FTF>");
            st.Append("<DF>" + DF + "</DF>");
            st.Append("<IF>" + IF + "</IF>");
            st.Append("<SF>" + SF + "</SF>");
            st.Append("<TF>" + TF + "</TF>");
            st.Append("<UT>" + UT + "</UT>");
            st.Append("<CT>" + CT + "</CT>");

            return st.ToString();
        }
    }
}
