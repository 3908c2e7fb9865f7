/*
 * Reads strings and objects by key from the user-info resource manager. An exception from the
 * lookup is swallowed and the empty-string default is returned, while a missing key gives whatever
 * the resource manager returns.
 */
using System;
using System.Text;
using OwnDrawControl.Zenvovel.Control;
using UserInfoService;

namespace UserInfoView.Library
{
    public class ReaderResourceObject
    {
        public static string GetResourceString(string str)
        {
            string strStr = string.Empty;
            try
            {
                strStr = UserInfoMemoryData.GetInstance().UserInfoResourceManager.GetString(str);
                
            }
            catch (Exception)
            {
            }
            return strStr;
        }
        public static Object GetResourceObject(string str)
        {
            // The default is an empty string even for object lookups, so when the lookup throws,
            // callers that expect an image receive a string instead.
            Object obj = string.Empty;
            try
            {
                obj = UserInfoMemoryData.GetInstance().UserInfoResourceManager.GetObject(str);
            }
            catch (Exception)
            {
            }
            return obj;
        }
    }
}
