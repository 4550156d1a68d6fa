/*
 * Reads only the Id column of a database row dictionary into a long, converting with invariant
 * culture so the result does not depend on regional settings.
 */
using System.Collections.Generic;
using ReceiptDB.Helper;

namespace ReceiptDB.Model
{
    /// <summary>
    /// IdInfo
    /// </summary>
    internal sealed class IdInfo
    {
        /// <summary>
        /// Id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dic"></param>
        public IdInfo(Dictionary<string, object> dic)
        {
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            Id = DataBaseHelper.KeyValue<long>(dic, "Id", x => x.ToInt64(ci));
        }
    }
}
