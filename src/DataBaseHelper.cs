/*
 * Reads one column out of a database row handed in as a column-name dictionary. A column that is
 * missing, null or DBNull gives the type's default (null text, 0, false); any other value is passed
 * to the caller's conversion as IConvertible, so each row class picks its own culture.
 */
using System;
using System.Collections.Generic;

namespace ReceiptDB.Helper
{
    /// <summary>
    /// データベース関連の補助処理を提供する。
    /// </summary>
    public static class DataBaseHelper
    {
        /// <summary>
        /// 列の値を変換して取得する。列が無いか値が空の場合は既定値を返す。
        /// </summary>
        /// <param name="dic">列名と値の辞書</param>
        /// <param name="key">列名</param>
        /// <param name="func">変換処理</param>
        /// <returns></returns>
        public static T KeyValue<T>(Dictionary<string, object> dic, string key, Func<IConvertible, T> func)
        {
            if (dic.TryGetValue(key, out var value) && value != null && !(value is DBNull))
            {
                return func((IConvertible)value);
            }

            return default(T);
        }
    }
}
