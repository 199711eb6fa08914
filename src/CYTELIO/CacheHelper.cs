/*
 * Serves two lookup tables, SYS_DIC rows and GlobalLanguageText rows, either straight from the
 * database through FreeSql or from whole-table copies held in MemoryCache.Default, depending on a
 * switch read once from SYS_DIC. GetDic and GetGlobalText pick the path. On a miss, the cache path
 * loads the entire table, stores it under a fixed key with an absolute expiry, then filters the
 * list in memory by each non-blank argument. ClearCache drops one key or everything, so the next
 * call reloads from the database.
 */
using CYTELIO.Func.FreesqlDB;
using CYTELIO.Models;
using Models.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Linq.Expressions;
/// <summary>
/// 缓存
/// </summary>
namespace CYTELIO
{
    public static class CacheHelper
    {
        /// <summary>
        /// This is the fallback lifetime of each cached table. SYS_DIC can override it, while
        /// GlobalLanguageText always uses it because nothing in this class reassigns it.
        /// </summary>
        private static double _expirationMinutes = 60; // 默认过期时间，单位：分钟
        private static MemoryCache _cache = MemoryCache.Default;
        private static IFreeSql _freesql = FreesqlDBFunc.SqlService;
        /// <summary>
        /// Static initializers run in textual order, so _freesql must stay above this line. The
        /// switch is read once, when the class is first used, so editing the IsEnableCache row has
        /// no effect until the process restarts. A missing row yields null, which is not "1", so
        /// caching is off.
        /// </summary>
        private static bool _IsEnableCache = _freesql.Select<SYS_DIC>().Where(t => t.Name == "IsEnableCache").ToOne()?.Value=="1";

        public static void ClearCache(string key = "")
        {
            // A blank or whitespace key clears every entry of the shared MemoryCache.Default, not
            // just the two keys this class uses.
            if (string.IsNullOrWhiteSpace(key))
            {
                foreach (var item in _cache.AsEnumerable())
                {
                    _cache.Remove(item.Key);
                }
            }
            else
            {
                if (_cache.Contains(key))
                {
                    _cache.Remove(key);
                }
            }
        }
        #region Dic
        public static List<SYS_DIC> GetDic(string GroupId="",string Name="",string Value="")
        {
            if(_IsEnableCache)
            {
                return GetDicCache(GroupId, Name, Value);
            }
            else
            {
                return GetDicSql(GroupId, Name, Value);
            }
        }
        private static List<SYS_DIC> GetDicCache(string GroupId = "" ,string Name="",string Value="")
        {
            string key = "SYS_DIC";
            List<SYS_DIC> result = new List<SYS_DIC>();
            double time = _expirationMinutes;
            if (!_cache.Contains(key))
            {
                Console.WriteLine("缓存不存在或者已过期");
                bool flag = false;
                List<SYS_DIC> list = _freesql.Select<SYS_DIC>().ToList();
                double expiration=0;
                // A missing row, unparsable text or a value of zero or less leaves time at the
                // default. For example, Value "15" gives 15 minutes, while "abc" or "-5" gives 60.
                double.TryParse(list.FirstOrDefault(t => t.Name == "DicCacheExpiration")?.Value, out expiration);
                if(expiration>0)
                {
                    time = expiration;
                }
                // With absolute expiry the list is reloaded at most once per period, however often
                // it is read. Add does not replace an entry that another thread stored after the
                // Contains check.
                _cache.Add(key,list,new CacheItemPolicy() { AbsoluteExpiration = DateTimeOffset.Now.AddMinutes(time) });
                // The flag only drives the log line. An empty table is still cached but is
                // reported as a failure.
                flag = _cache.Contains(key) && list.Count>0;
                Console.WriteLine("从数据库中获取缓存" + (flag ? "成功" : "失败"));
            }
            // Every caller gets the same cached list, so changing its items changes the cache; the
            // filters below build new lists and leave it untouched. An entry that expired or was
            // trimmed since the check above is read from the database instead.
            result = (List<SYS_DIC>)_cache.Get(key) ?? GetDicSql();
            // Filters apply only for non-blank arguments and combine as AND. Arguments are trimmed
            // here but not in GetDicSql, so " A " matches Name "A" only when caching is on.
            if (!string.IsNullOrWhiteSpace(GroupId))
            {
                result = result.Where(t => t.GroupId==GroupId.Trim()).ToList();
            }
            if (!string.IsNullOrWhiteSpace(Name))
            {
                result = result.Where(t => t.Name==Name.Trim()).ToList();
            }
            if (!string.IsNullOrWhiteSpace(Value))
            {
                result = result.Where(t => t.Value==Value.Trim()).ToList();
            }
            return result;
        }
        private static List<SYS_DIC> GetDicSql(string GroupId = "", string Name = "", string Value = "")
        {
            // WhereIf adds each condition only when its test is true, so all-blank arguments
            // return the whole table.
            return _freesql.Select<SYS_DIC>().WhereIf(!string.IsNullOrWhiteSpace(GroupId), t => t.GroupId == GroupId)
                .WhereIf(!string.IsNullOrWhiteSpace(Name), t => t.Name == Name)
                .WhereIf(!string.IsNullOrWhiteSpace(Value), t => t.Value == Value).ToList();
        }

        #endregion
        #region GlobalText
        public static List<GlobalLanguageText> GetGlobalText(string langCode,string langKey="",string langText="")
        {
            if (_IsEnableCache)
            {
                return GetGlobalTextCache(langCode,langKey,langText);
            }
            else
            {
                return GetGlobalTextSql(langCode,langKey,langText);
            }
        }
        private static List<GlobalLanguageText> GetGlobalTextCache(string langCode,string langKey="" ,string langText="")
        {
            string key = "GlobalLanguageText";
            List<GlobalLanguageText> result = new List<GlobalLanguageText>();
            double time = _expirationMinutes;
            if (!_cache.Contains(key))
            {
                Console.WriteLine("缓存不存在或者已过期");
                bool flag = false;
                // Called with no arguments, so the whole table is cached and the filtering happens
                // below. No expiry override is read for this table.
                List<GlobalLanguageText> list = GetGlobalTextSql();
                _cache.Add(key, list, new CacheItemPolicy() { AbsoluteExpiration = DateTimeOffset.Now.AddMinutes(time) });
                flag = _cache.Contains(key) && list.Count > 0;
                Console.WriteLine("从数据库中获取缓存" + (flag ? "成功" : "失败"));
            }
            result = (List<GlobalLanguageText>)_cache.Get(key) ?? GetGlobalTextSql();
            // A blank langCode, although it has no default value, applies no language filter and
            // returns every language.
            if (!string.IsNullOrWhiteSpace(langCode))
            {
                result = result.Where(t => t.LangCode == langCode.Trim()).ToList();
            }
            if (!string.IsNullOrWhiteSpace(langKey))
            {
                result = result.Where(t => t.LangKey == langKey.Trim()).ToList();
            }
            if (!string.IsNullOrWhiteSpace(langText))
            {
                result = result.Where(t => t.LangText == langText.Trim()).ToList(); 
            }
            return result;
        }
        private static List<GlobalLanguageText> GetGlobalTextSql(string langCode="",string langKey="",string LangText="")
        {
            return _freesql.Select<GlobalLanguageText>().WhereIf(!string.IsNullOrWhiteSpace(langCode), t => t.LangCode == langCode)
                 .WhereIf(!string.IsNullOrWhiteSpace(langKey), t => t.LangKey == langKey)
                 .WhereIf(!string.IsNullOrWhiteSpace(LangText), t => t.LangText == LangText).ToList();
        }
        #endregion
    }
}
