/*
 * Wraps one currency row from the database. The constructor reads Id, Value, IsPreset and
 * IsVisible out of a column-name dictionary through DataBaseHelper.KeyValue, and ToString returns
 * Value so a bound list shows the currency text. Only IsVisible stays writable after construction.
 */
using ReceiptDB.Helper;
using System.Collections.Generic;

namespace ReceiptDB.Model
{
    /// <summary>
    /// 通貨情報を表す。
    /// </summary>
    public class CurrencyInfo
    {
        /// <summary>
        /// Id
        /// </summary>
        public long Id { get; private set; }

        /// <summary>
        /// Value
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// 組み込み定義
        /// </summary>
        public bool IsPreset { get; private set; }

        /// <summary>
        /// 画面に表示
        /// </summary>
        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dic"></param>
        public CurrencyInfo(Dictionary<string, object> dic)
        {
            // Invariant culture keeps number and boolean conversion independent of the user's
            // regional settings.
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            Id = DataBaseHelper.KeyValue<long>(dic, "Id", x => x.ToInt64(ci));
            IsPreset = DataBaseHelper.KeyValue<bool>(dic, "IsPreset", x => x.ToBoolean(ci));
            Value = DataBaseHelper.KeyValue<string>(dic, "Value", x => x.ToString());
            // The row's value replaces IsVisible's default of true.
            IsVisible = DataBaseHelper.KeyValue<bool>(dic, "IsVisible", x => x.ToBoolean(ci));
        }

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Value;
        }
    }
}
