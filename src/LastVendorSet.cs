/*
 * Holds the vendor name, category, subcategory and description from a database row, each read by
 * column name through DataBaseHelper.KeyValue and converted with ToString. All four properties
 * stay settable afterward. Unlike the other row classes here, it has no Id and uses no culture,
 * because every column is taken as text.
 */
using System.Collections.Generic;
using ReceiptDB.Helper;

namespace ReceiptDB.Model
{
    /// <summary>
    /// 最後に入力された店舗の基本情報
    /// </summary>
    public class LastVendorSet
    {
        /// <summary>
        /// 店名
        /// </summary>
        public string Vendor { get; set; }

        /// <summary>
        /// 大カテゴリ
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// 小カテゴリ
        /// </summary>
        public string SubCategory { get; set; }

        /// <summary>
        /// 目的
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dic"></param>
        public LastVendorSet(Dictionary<string, object> dic)
        {
            Vendor = DataBaseHelper.KeyValue<string>(dic, "Vendor", x => x.ToString());
            Category = DataBaseHelper.KeyValue<string>(dic, "Category", x => x.ToString());
            SubCategory = DataBaseHelper.KeyValue<string>(dic, "SubCategory", x => x.ToString());
            Description = DataBaseHelper.KeyValue<string>(dic, "Description", x => x.ToString());
        }
    }
}
