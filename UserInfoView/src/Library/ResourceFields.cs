/*
 * Holds two header texts used by InitColumnTitle. Both stay null until assigned.
 */
namespace UserInfoView.Library
{
    public class ResourceFields
    {
        public static string Project;
        public static string ProjectVal;
    }
}
