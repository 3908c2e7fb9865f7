/*
 * Wraps a single identifier string, which EspecialMemberID returns without parsing and ToString
 * renders as one tagged element.
 */
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class EspecialMemberCollectionVO
    {
        private string EMID;//EMID 特会ID

        override public string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("<EMID>" + EMID + "</EMID>");
            return builder.ToString();
        }

        public string EspecialMemberID
        {
            get { return EMID; }
        }
    }
}
