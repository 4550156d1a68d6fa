/*
 * Wraps one payment method row: Id, the display text Value, the IsPreset flag and IsVisible, with
 * ToString returning Value so a bound list shows the method text. Built from a plain string, it
 * keeps Id 0, IsPreset false and IsVisible true. Built from a database row dictionary, it takes
 * all four values from their columns.
 */
using ReceiptDB.Helper;
using System.Collections.Generic;

namespace ReceiptDB.Model
{
    /// <summary>
    /// 支払方法情報を表す。
    /// </summary>
    public class PaymentMethodInfo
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
        public PaymentMethodInfo(string value)
        {
            Value = value;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dic"></param>
        public PaymentMethodInfo(Dictionary<string, object> dic)
        {
            // Invariant culture makes the Id and flag conversions the same on every regional
            // setting.
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            Id = DataBaseHelper.KeyValue<long>(dic, "Id", x => x.ToInt64(ci));
            IsPreset = DataBaseHelper.KeyValue<bool>(dic, "IsPreset", x => x.ToBoolean(ci));
            Value = DataBaseHelper.KeyValue<string>(dic, "Value", x => x.ToString());
            // The default of true for IsVisible is overwritten by the row's value.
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
