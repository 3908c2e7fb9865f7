/*
 * Holds the reply to issue_radiotrade_query as a summary result and a result list, both read-only.
 * ToString prints the protocolName header, then the summary or RESULT为null, then every entry of
 * the list's ResultCollection in index order.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
	public class IssueRadiotradeQueryResponseVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO
	{
		/// <summary>
		/// Neither field is assigned in this class; the two properties only read them.
		/// </summary>
		private IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO.IssueRadiotradeQueryResultVO RESULT;

		private IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO.IssueRadiotradeQueryResultListVO RESULTLIST;

		public IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO.IssueRadiotradeQueryResultVO Result
		{
			get { return RESULT; }
		}

		public IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO.IssueRadiotradeQueryResultListVO ResultList
		{
			get { return RESULTLIST; }
		}

		public override string ToString()
		{
			System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
			sBuilder.Append("##########" + protocolName + "##########\r\n");
			if (RESULT != null)
			{
				sBuilder.Append(RESULT.ToString());
			}
			else
			{
				sBuilder.Append("RESULT为null");
			} 
			// A missing list prints RESULTLIST为null. A present list with a null or empty
			// ResultCollection adds no text, so it leaves no trace after the summary.
			if (RESULTLIST != null)
			{
                if (RESULTLIST.ResultCollection != null)
                {
                    for (int i = 0; i < RESULTLIST.ResultCollection.Count; i++)
                    {
                        sBuilder.Append(RESULTLIST.ResultCollection[i].ToString());
                    }
                }
			} 
			else
			{
				sBuilder.Append("RESULTLIST为null");
			}
			return sBuilder.ToString();
		}

        protected override void SetProtocolName()
		{
			protocolName = EProtocolName.issue_radiotrade_query.ToString();
		}
	}
}
