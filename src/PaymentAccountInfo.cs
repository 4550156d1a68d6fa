/*
 * Wraps one payment account row: Id, the display text Value, the IsPreset flag and IsVisible, with
 * ToString returning Value so lists show the account text. One constructor sets only Value,
 * leaving Id at 0, IsPreset false and IsVisible true. The other fills all four properties from a
 * database row dictionary.
 */
using ReceiptDB.Helper;
using System.Collections.Generic;

namespace ReceiptDB.Model
{
    /// <summary>
    /// 支払口座情報を表す。
    /// </summary>
    public class PaymentAccountInfo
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
        /// <param name="value"></param>
        public PaymentAccountInfo(string value)
        {
            Value = value;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dic"></param>
        public PaymentAccountInfo(Dictionary<string, object> dic)
        {
            // Invariant culture keeps number and boolean conversion independent of the user's
            // regional settings.
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            Id = DataBaseHelper.KeyValue<long>(dic, "Id", x => x.ToInt64(ci));
            IsPreset = DataBaseHelper.KeyValue<bool>(dic, "IsPreset", x => x.ToBoolean(ci));
            Value = DataBaseHelper.KeyValue<string>(dic, "Value", x => x.ToString());
            // The row's IsVisible replaces the default of true.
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
