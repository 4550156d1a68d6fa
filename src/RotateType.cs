/*
 * The rotation of a receipt image page, stored as an integer column and cast to this type by
 * ImageInfo. Each step is a quarter turn clockwise.
 */
namespace ReceiptDB.Model
{
    /// <summary>
    /// 画像の回転種別を表す。(時計回り)
    /// </summary>
    public enum RotateType
    {
        /// <summary>
        /// 回転なし
        /// </summary>
        None = 0,
        /// <summary>
        /// 90度回転
        /// </summary>
        Rotate90 = 1,
        /// <summary>
        /// 180度回転
        /// </summary>
        Rotate180 = 2,
        /// <summary>
        /// 270度回転
        /// </summary>
        Rotate270 = 3,
    }
}
