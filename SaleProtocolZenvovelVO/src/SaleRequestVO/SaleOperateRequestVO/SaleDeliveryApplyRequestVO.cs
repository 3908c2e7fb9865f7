/*
 * Gathers the 29 text fields of an issue_delivery_apply request: user, commodity, warehouse,
 * quantity, date and session; IsInvoice, InvoiceName and InvoiceTaxNo; DeliveryType,
 * DeliveryPerson and DeliveryIDCard; three receiver groups; and a supply ID and remarks. Every
 * property passes straight through to a private string that starts as string.Empty, so nothing is
 * checked or converted here. ToString writes the protocolName header and then all 29 elements in
 * one fixed order, the same order the fields are declared in. GetResponseVO pairs the request with
 * SaleDeliveryApplyResponseVO, and IsSafeCommunicateUrl reports true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// Ò»¸öÏúÊÛ×¨ÓõijöÈë¿â¿ª¾Ý˵Ã÷ÉêÇëÇóVO
    /// </summary>
    public class SaleDeliveryApplyRequestVO : RequestVO
    {
        /// <summary>
        /// Óû§ºÅ
        /// </summary>
        public string UserID
        {
            // UserID writes straight to U with no trimming; an assigned null is kept and later
            // serialized as an empty element.
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// ÉÌÆ·±àºÅ
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// ²Ö¿â±àºÅ
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }

        /// <summary>
        /// ³öÈ¨£¨¹ÉÊý£©
        /// </summary>
        public string DeliveryQty
        {
            // DeliveryQty is kept as a string rather than a number, so a value such as "10" is
            // sent exactly as typed and this class does no numeric or range check.
            get { return DQ; }
            set { DQ = value; }
        }

        /// <summary>
        /// ³öÈ¨ÈÕÆÚ
        /// </summary>
        public string DeliveryDate
        {
            // DeliveryDate is free text; its format is whatever the caller assigns, with no
            // parsing here.
            get { return DD; }
            set { DD = value; }
        }

        /// <summary>
        /// ³öÈ¨ÉêÇëÓû§»á»°±àºÅ
        /// </summary>
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        /// <summary>
        /// ΪÓÃ»§¿ª·¢Æ±
        /// </summary>
        public string IsInvoice
        {
            // IsInvoice is a string, not a bool, so whatever text is assigned, for example "1" or
            // "true", appears verbatim inside <IO> and the caller decides its encoding.
            get { return IO; }
            set { IO = value; }
        }

        /// <summary>
        /// ·¢Æ±ËùÊôµ¥Î»
        /// </summary>
        public string InvoiceName
        {
            get { return NA; }
            set { NA = value; }
        }

        /// <summary>
        /// ·¢Æ±Ë°ºÅ
        /// </summary>
        public string InvoiceTaxNo
        {
            get { return TN; }
            set { TN = value; }
        }

        /// <summary>
        /// Ìá»õ·½Ê½
        /// </summary>
        public string DeliveryType
        {
            // DeliveryType, DeliveryPerson and DeliveryIDCard are plain strings sent as <DT>, <DP>
            // and <IC>. None depends on another, so setting a person with no type is not rejected
            // here.
            get { return DT; }
            set { DT = value; }
        }

        /// <summary>
        /// Ìá»õÈË
        /// </summary>
        public string DeliveryPerson
        {
            get { return DP; }
            set { DP = value; }
        }

        /// <summary>
        /// Ìá»õÈËÖ¤¼þºÅÂë
        /// </summary>
        public string DeliveryIDCard
        {
            get { return IC; }
            set { IC = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË1
        /// </summary>
        public string ReceiverPerson1
        {
            // Receivers 1 to 3 each use the same five properties: person, address ID, address,
            // telephone and amount. A group left unset still produces five empty elements in
            // ToString.
            get { return CP1; }
            set { CP1 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË1µØÖ·±àºÅ
        /// </summary>
        public string AddressID1
        {
            get { return AID1; }
            set { AID1 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË1ËùÊôµØÇø£¨¶þ¼¶µØÖ·Ãû³Æ£©
        /// </summary>
        public string Address1
        {
            // Address1 and AddressID1 are separate fields and neither is derived from the other,
            // so both must be set for both elements to carry values.
            get { return AD1; }
            set { AD1 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË1¼ò֪ͨµç»°/´«Õæ
        /// </summary>
        public string Telephone1
        {
            get { return TEL1; }
            set { TEL1 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË1ÌáÈ¡µÄ³öÈ¨ÊýÁ¿
        /// </summary>
        public string DeliveryAmount1
        {
            // DeliveryAmount1, 2 and 3 are independent strings. Nothing here sums them or compares
            // them with DeliveryQty, so for a DeliveryQty of "10" split as "6" and "4", the caller
            // supplies every value itself.
            get { return D1; }
            set { D1 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË2
        /// </summary>
        public string ReceiverPerson2
        {
            get { return CP2; }
            set { CP2 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË2µØÖ·±àºÅ
        /// </summary>
        public string AddressID2
        {
            get { return AID2; }
            set { AID2 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË2µØÖ·
        /// </summary>
        public string Address2
        {
            get { return AD2; }
            set { AD2 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË2¼ò֪ͨµç»°/´«Õæ
        /// </summary>
        public string Telephone2
        {
            get { return TEL2; }
            set { TEL2 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË2Ìá»õ³öÈ¨ÊýÁ¿
        /// </summary>
        public string DeliveryAmount2
        {
            get { return D2; }
            set { D2 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË3
        /// </summary>
        public string ReceiverPerson3
        {
            get { return CP3; }
            set { CP3 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË3µØÖ·±àºÅ
        /// </summary>
        public string AddressID3
        {
            get { return AID3; }
            set { AID3 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË3µØÖ·
        /// </summary>
        public string Address3
        {
            get { return AD3; }
            set { AD3 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË3¼ò֪ͨµç»°/´«Õæ
        /// </summary>
        public string Telephone3
        {
            get { return TEL3; }
            set { TEL3 = value; }
        }

        /// <summary>
        /// ÊÕ»õÈË3Ìá»õ³öÈ¨ÊýÁ¿
        /// </summary>
        public string DeliveryAmount3
        {
            get { return D3; }
            set { D3 = value; }
        }

        /// <summary>
        /// ¹©»õÉ̱àºÅ
        /// </summary>
        public string SupplyID
        {
            // SupplyID and Remarks are declared after the third receiver group and serialized
            // last, as <SID> and then <NT>.
            get { return SID; }
            set { SID = value; }
        }

        /// <summary>
        /// ±¸×¢
        /// </summary>
        public string Remarks
        {
            get { return NT; }
            set { NT = value; }
        }


        /// <summary>
        /// Óû§ºÅ
        /// </summary>
        private string U = string.Empty;

        /// <summary>
        /// ÉÌÆ·±àºÅ
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// ²Ö¿â±àºÅ
        /// </summary>
        private string WI = string.Empty;

        /// <summary>
        /// ³öÈ¨£¨¹ÉÊý£©
        /// </summary>
        private string DQ = string.Empty;

        /// <summary>
        /// ³öÈ¨ÈÕÆÚ
        /// </summary>
        private string DD = string.Empty;

        /// <summary>
        /// ³öÈ¨ÉêÇëÓû§»á»°±àºÅ
        /// </summary>
        private string SI = string.Empty;

        /// <summary>
        /// ΪÓÃ»§¿ª·¢Æ±
        /// </summary>
        private string IO = string.Empty;

        /// <summary>
        /// ·¢Æ±ËùÊôµ¥Î»
        /// </summary>
        private string NA = string.Empty;

        /// <summary>
        /// ·¢Æ±Ë°ºÅ
        /// </summary>
        private string TN = string.Empty;

        /// <summary>
        /// Ìá»õ·½Ê½
        /// </summary>
        private string DT = string.Empty;

        /// <summary>
        /// Ìá»õÈË
        /// </summary>
        private string DP = string.Empty;

        /// <summary>
        /// Ìá»õÈËÖ¤¼þºÅÂë
        /// </summary>
        private string IC = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË1
        /// </summary>
        private string CP1 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË1µØÖ·±àºÅ
        /// </summary>
        private string AID1 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË1ËùÊôµØÇø£¨¶þ¼¶µØÖ·Ãû³Æ£©
        /// </summary>
        private string AD1 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË1¼ò֪ͨµç»°/´«Õæ
        /// </summary>
        private string TEL1 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË1ÌáÈ¡µÄ³öÈ¨ÊýÁ¿
        /// </summary>
        private string D1 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË2
        /// </summary>
        private string CP2 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË2µØÖ·±àºÅ
        /// </summary>
        private string AID2 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË2µØÖ·
        /// </summary>
        private string AD2 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË2¼ò֪ͨµç»°/´«Õæ
        /// </summary>
        private string TEL2 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË2Ìá»õ³öÈ¨ÊýÁ¿
        /// </summary>
        private string D2 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË3
        /// </summary>
        private string CP3 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË3µØÖ·±àºÅ
        /// </summary>
        private string AID3 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË3µØÖ·
        /// </summary>
        private string AD3 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË3¼ò֪ͨµç»°/´«Õæ
        /// </summary>
        private string TEL3 = string.Empty;

        /// <summary>
        /// ÊÕ»õÈË3Ìá»õ³öÈ¨ÊýÁ¿
        /// </summary>
        private string D3 = string.Empty;

        /// <summary>
        /// ¹©»õÉ̱àºÅ
        /// </summary>
        private string SID = string.Empty;

        /// <summary>
        /// ±¸×¢
        /// </summary>
        private string NT = string.Empty;


        /// <summary>
        /// »ñÈ¡¶ÔÓ¦µÄResponseVO
        /// </summary>
        /// <returns>¶ÔÓ¦µÄResponseVO</returns>
        public override ResponseVO GetResponseVO()
        {
            // Gives a new SaleDeliveryApplyResponseVO on each call, pairing this request with that
            // response type.
            return new SaleDeliveryApplyResponseVO();
        }

        /// <summary>
        /// ÊÇ·ñÊÇ°²È«Í¨ÐÅURL
        /// Ò»Ê©ÐÐÒµ³¡Ê±×ö×ö ÎÒÇðÈëÁ÷Çð·² ÔÚVO²ãÁôÒ»¸ö·µ»ØtrueµÄ½Ó¿Ú
        /// </summary>
        /// <returns>ÊÇ·ñ°²È«ÐÅÏ¢</returns>
        public override bool IsSafeCommunicateUrl()
        {
            // The answer is a constant true and ignores all 29 fields.
            return true;
        }

        /// <summary>
        /// Ã¶¾ÙÅжÏincreaseProtocol
        /// </summary>
        protected override void SetProtocolName()
        {
            // Sets the header name to the issue_delivery_apply enum member's name. ToString reads
            // protocolName at call time, so the header shows this name only after this method has
            // run.
            protocolName = EProtocolName.issue_delivery_apply.ToString();
        }

        /// <summary>
        /// ToStringÖØÔØ
        /// </summary>
        /// <returns>½«ÄÚÈÝÐòÁл¯³É×Ö·û´®·µ»Ø</returns>
        public override string ToString()
        {
            // A StringBuilder collects the header plus 29 element appends; the result is a single
            // header line followed by one unbroken line of elements.
            StringBuilder builder = new StringBuilder();

            /*Ç©ÃûÓõ½µÄ¹Ì¶¨ÐÅÏ¢*/
            builder.Append("##########" + protocolName + "##########\r\n");

            /*·Ç¹Ì¶¨ÐÅÏ¢*/
            builder.Append("<U>" + U + "</U>");
            builder.Append("<COI>" + COI + "</COI>");
            builder.Append("<WI>" + WI + "</WI>");
            builder.Append("<DQ>" + DQ + "</DQ>");
            builder.Append("<DD>" + DD + "</DD>");
            builder.Append("<SI>" + SI + "</SI>");
            // The invoice elements follow the session element; an empty IsInvoice still emits
            // <IO></IO> along with empty <NA> and <TN>.
            builder.Append("<IO>" + IO + "</IO>");
            builder.Append("<NA>" + NA + "</NA>");
            builder.Append("<TN>" + TN + "</TN>");
            // DT, DP and IC sit between the invoice data and the three receiver groups.
            builder.Append("<DT>" + DT + "</DT>");
            builder.Append("<DP>" + DP + "</DP>");
            builder.Append("<IC>" + IC + "</IC>");
            // Each receiver group is written as CP, AID, AD, TEL, D with the group number as
            // suffix, groups 1 through 3, so receiver 2's address ID appears as <AID2>.
            builder.Append("<CP1>" + CP1 + "</CP1>");
            builder.Append("<AID1>" + AID1 + "</AID1>");
            builder.Append("<AD1>" + AD1 + "</AD1>");
            builder.Append("<TEL1>" + TEL1 + "</TEL1>");
            builder.Append("<D1>" + D1 + "</D1>");
            builder.Append("<CP2>" + CP2 + "</CP2>");
            builder.Append("<AID2>" + AID2 + "</AID2>");
            builder.Append("<AD2>" + AD2 + "</AD2>");
            builder.Append("<TEL2>" + TEL2 + "</TEL2>");
            builder.Append("<D2>" + D2 + "</D2>");
            // Group 3 is emitted even when only one receiver is used; if groups 2 and 3 are unset,
            // they still add ten empty elements.
            builder.Append("<CP3>" + CP3 + "</CP3>");
            builder.Append("<AID3>" + AID3 + "</AID3>");
            builder.Append("<AD3>" + AD3 + "</AD3>");
            builder.Append("<TEL3>" + TEL3 + "</TEL3>");
            builder.Append("<D3>" + D3 + "</D3>");
            // SupplyID and Remarks end the element list; nothing follows NT, not even a line
            // break.
            builder.Append("<SID>" + SID + "</SID>");
            builder.Append("<NT>" + NT + "</NT>");
            return builder.ToString();
        }
    }
}
