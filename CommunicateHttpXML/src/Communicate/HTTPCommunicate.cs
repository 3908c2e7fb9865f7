/*
 * Serializes a request, POSTs it to one of two configured addresses and decodes the reply into the
 * empty response object that the request itself supplies. XML requests go through XmlCodec as
 * UTF-8 text. Binary requests write their own bytes into a buffer and read the reply back through
 * the response's ReadResponse. Both overloads share Post and catch every exception, log the
 * request type and message, and return null, so callers must treat null as a failed exchange.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using CommunicateInterface.Zenvovel.Interface;
using CommunicateInterface.Zenvovel.Library;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon.IO;
using UtilLog.Enum;
using UtilLog.Log;

namespace CommunicateHttpXML.Communicate
{
    /// <summary>
    /// 通过 HTTP POST 与服务器交互：XML 请求以 text/xml 发送，二进制请求以 application/octet-stream 发送。
    /// 需要安全交互的请求发往 url，其余发往 publishUrl。通讯失败时记录日志并返回 null。
    /// </summary>
    public class HTTPCommunicate : ICommunicate
    {
        /// <summary>
        /// XML 报文的内容类型
        /// </summary>
        public const string XmlContentType = "text/xml; charset=utf-8";

        /// <summary>
        /// 二进制报文的内容类型
        /// </summary>
        public const string BinaryContentType = "application/octet-stream";

        private string url;
        private string publishUrl;
        private Logger logger;

        /// <summary>
        /// 请求在线程池线程上同步等待，而 Mono 下同步的 HttpWebRequest 还要线程池线程完成它的异步部分；
        /// 同时发出的请求数达到线程池的最小线程数（CPU 核数）时，请求要等线程池慢慢加线程，故先提高最小线程数。
        /// </summary>
        static HTTPCommunicate()
        {
            int workerThreads, completionPortThreads;
            ThreadPool.GetMinThreads(out workerThreads, out completionPortThreads);
            // This only raises the minimums: on a 4-core machine 4 becomes 32, while an existing
            // 64 stays 64. As a static constructor it runs once, before the first instance is
            // created.
            ThreadPool.SetMinThreads(Math.Max(workerThreads, 32), Math.Max(completionPortThreads, 32));
        }

        /// <param name="url">安全交互的地址</param>
        /// <param name="publishUrl">普通交互的地址</param>
        /// <param name="logIdentify">日志模块</param>
        public HTTPCommunicate(string url, string publishUrl, ELogIdentify logIdentify)
        {
            this.url = url;
            this.publishUrl = publishUrl;
            this.logger = new Logger(logIdentify);
        }

        public ResponseVO GetRepsonseVOByRequestVO(RequestVO requestVO)
        {
            try
            {
                // The request picks the target: IsSafeCommunicateUrl true sends to url, false
                // sends to publishUrl.
                byte[] reply = Post(requestVO.IsSafeCommunicateUrl(), XmlContentType, Encoding.UTF8.GetBytes(XmlCodec.WriteRequest(requestVO)));
                ResponseVO responseVO = requestVO.GetResponseVO();
                // The reply is decoded as UTF-8. Malformed XML or a field value that cannot be
                // converted throws and ends in the catch below.
                XmlCodec.ReadResponse(Encoding.UTF8.GetString(reply), responseVO);
                return responseVO;
            }
            catch (Exception ex)
            {
                logger.Error("通讯失败：" + requestVO.GetType().Name + "，" + ex.Message);
                return null;
            }
        }

        public BinaryResponseVO GetRepsonseVOByRequestVO(BinaryRequestVO requestVO)
        {
            try
            {
                // The whole binary body, protocol number first, is built in memory so that
                // ContentLength can be set before the request stream is opened.
                MemoryStream body = new MemoryStream();
                requestVO.WriteRequest(new OutputStreamConvert(body));
                byte[] reply = Post(requestVO.IsSafeCommunicateUrl(), BinaryContentType, body.ToArray());
                BinaryResponseVO responseVO = requestVO.GetBinaryResponseVO();
                responseVO.ReadResponse(new InputStreamConvert(new MemoryStream(reply)));
                return responseVO;
            }
            catch (Exception ex)
            {
                logger.Error("通讯失败：" + requestVO.GetType().Name + "，" + ex.Message);
                return null;
            }
        }

        private byte[] Post(bool isSafe, string contentType, byte[] body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(isSafe ? url : publishUrl);
            request.Method = "POST";
            request.ContentType = contentType;
            request.ContentLength = body.Length;
            // Timeout is in milliseconds, so this allows 30 seconds for obtaining the request
            // stream and the response.
            request.Timeout = 30000;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            // A non-success HTTP status makes GetResponse throw WebException, which reaches the
            // callers' catch. The full body is buffered before any decoding starts.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream reply = new MemoryStream())
            {
                stream.CopyTo(reply);
                return reply.ToArray();
            }
        }
    }
}
