/*
 * Holds a rectangle on a numbered page and converts it to and from a comma-separated text form for
 * a database column. DataBaseString writes Page,X,Y,Width,Height, and Create parses that same
 * five-field order back into a new DBRect.
 */

namespace ReceiptDB.Model
{
    /// <summary>
    /// 矩形情報を表す。
    /// </summary>
    public class DBRect
    {
        /// <summary>
        /// Pageを取得または設定する。
        /// </summary>
        public int Page { get; set; } = 1;
        /// <summary>
        /// Xを取得または設定する。
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// Yを取得または設定する。
        /// </summary>
        public int Y { get; set; }
        /// <summary>
        /// Widthを取得または設定する。
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// Heightを取得または設定する。
        /// </summary>
        public int Height { get; set; }

        public string DataBaseString()
        {
            // An all-zero rectangle is written as an empty string whatever Page holds, and Create
            // turns that empty string into null rather than into a zero rectangle.
            if (X == 0 && Y == 0 && Width == 0 && Height == 0)
                return string.Empty;

            // Example: page 2 at (10,20) sized 300x40 gives "2,10,20,300,40".
            return $"{Page},{X},{Y},{Width},{Height}";
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DBRect()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="page"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public DBRect(int page, int x, int y, int width, int height)
        {
            this.Page = page;
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// DBRectを生成する。
        /// </summary>
        /// <returns></returns>
        public static DBRect Create(string databaseString)
        {
            if(!string.IsNullOrEmpty(databaseString))
            {
                // int.Parse accepts whitespace around each field, so text such as "2, 10, 20, 300,
                // 40" still parses.
                var dat = databaseString.Split(new char[] { ',' });
                // Text with any field count other than five returns null, while a non-numeric
                // field makes int.Parse throw instead.
                if (dat.Length == 5)
                    return new DBRect()
                    {
                        Page = int.Parse(dat[0]),
                        X = int.Parse(dat[1]),
                        Y = int.Parse(dat[2]),
                        Width = int.Parse(dat[3]),
                        Height = int.Parse(dat[4])
                    };
            }

            return null;
        }
    }
}
