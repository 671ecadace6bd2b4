/*
 * Exposes a constant text encoding name through a read-only static property.
 */
namespace obroBex
{
    /// <summary>
    /// 常用方法类
    /// </summary>
    public class CUtl
    {
        private const string m_strClassName = "CUtl";

       private const string m_strEncodeName = "utf-8";
        /// <summary>
        /// Has no setter, so every caller gets the same compile-time value.
        /// </summary>
        public static string CS_EncodeName
        {
            get
            {
                return m_strEncodeName;
            }
        }
    }
}
