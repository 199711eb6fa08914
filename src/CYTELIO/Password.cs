/*
 * Reports licence state and stores new activation keys in the SYS_EMPOWER table through SqlClient.
 * MesLicence only checks whether any key row exists and never examines the key text, so the result
 * is either state 2 (nothing saved) or state 3 (a key is saved but not accepted).
 * UpdateEmpowerActivation adds a new row rather than replacing one, which makes it the latest row
 * for the next MesLicence call.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Sys.Common
{
    /// <summary>
    /// 授权校验。激活码的校验规则属于厂家，这里不可知，所以每一个激活码都不通过。
    /// </summary>
    public static class Password
    {
        /// <summary>
        /// 读取保存的激活码；没有激活码时 ActiveState 为 2，激活码不通过时为 3，Tips 说明原因
        /// </summary>
        public static Dictionary<string, string> MesLicence(string constr)
        {
            // Only the newest row by Id is read; an empty table or a failed query (get_datatable
            // returns an empty table on error) both count as no key.
            DataTable dt = SqlClient.get_datatable("select top 1 KeyValue from SYS_EMPOWER order by Id desc", constr);
            bool noKey = dt.Rows.Count == 0;
            // KeyValue is never read from the row, so any saved key, however it was written, gives
            // ActiveState "3".
            return new Dictionary<string, string>
            {
                { "ActiveState", noKey ? "2" : "3" },
                { "Tips", noKey ? "系统未激活：没有保存的激活码" : "系统未激活：激活码无效" }
            };
        }

        /// <summary>
        /// 保存激活码
        /// </summary>
        public static bool UpdateEmpowerActivation(string keyValue, string constr)
        {
            // insert_db returns the new identity or 0 on failure, so true means a row with a
            // positive Id was added; CreateTime is local time written as text.
            return SqlClient.insert_db("SYS_EMPOWER", new Dictionary<string, string>
            {
                { "KeyValue", keyValue }, { "CreateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            }, constr, out _) > 0;
        }
    }
}
