/*
 * Represents one stored receipt image page with its page number, its rotation and the file names
 * for the image and its OCR target. Every property setter goes through
 * NotificationModelBase.SetProperty, so a real change raises PropertyChanged and bound screens
 * refresh. An instance can be built from known values or from a database row dictionary. Only
 * ReceiptId and RotateType are publicly settable, while Id, PageNumber and both file names are
 * fixed after construction.
 */
using ReceiptDB.Helper;
using System.Collections.Generic;

namespace ReceiptDB.Model
{
    /// <summary>
    /// 画像情報クラス
    /// </summary>
    public class ImageInfo : NotificationModelBase
    {
        private long _id;
        /// <summary>
        /// 連番
        /// </summary>
        public long Id { get { return _id; }
            private set
            {
                SetProperty(ref _id, value);
            }
        }

        private long _receiptId;
        /// <summary>
        /// ReceiptId
        /// </summary>
        public long ReceiptId { get { return _receiptId; }
            set
            {
                SetProperty(ref _receiptId, value);
            }
        }

        /// <summary>
        /// Starts at 1, so the value-based constructor, which never sets PageNumber, yields page 1.
        /// </summary>
        private long _pageNumber = 1;
        /// <summary>
        /// PageNumber
        /// </summary>
        public long PageNumber { get { return _pageNumber; }
            private set
            {
                SetProperty(ref _pageNumber, value);
            }
        }

        private RotateType _rotateType;
        /// <summary>
        /// RotateType
        /// </summary>
        public RotateType RotateType { get { return _rotateType; }
            set
            {
                // Setting the same rotation again makes SetProperty return early, and no event is
                // raised.
                SetProperty(ref _rotateType, value);
            }
        }

        private string _imageFile;
        /// <summary>
        /// ImageFile
        /// </summary>
        public string ImageFile { get { return _imageFile; }
            private set
            {
                SetProperty(ref _imageFile, value);
            }
        }

        private string _ocrTargetFile;
        /// <summary>
        /// OCRTargetFile
        /// </summary>
        public string OCRTargetFile { get { return _ocrTargetFile; }
            private set
            {
                SetProperty(ref _ocrTargetFile, value);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="receiptId"></param>
        /// <param name="imageFile"></param>
        /// <param name="ocrTargetFile"></param>
        public ImageInfo(long id, long receiptId, string imageFile, string ocrTargetFile)
        {
            // These assignments go through SetProperty, but no handler can be attached yet inside
            // the constructor, so they raise no visible notifications.
            Id = id;
            ReceiptId = receiptId;
            ImageFile = imageFile;
            OCRTargetFile = ocrTargetFile;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dic"></param>
        public ImageInfo(Dictionary<string, object> dic)
        {
            // Invariant culture keeps numeric conversion independent of regional settings.
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            Id = DataBaseHelper.KeyValue<long>(dic, "Id", x => x.ToInt64(ci));
            ReceiptId = DataBaseHelper.KeyValue<long>(dic, "ReceiptId", x => x.ToInt64(ci));
            PageNumber = DataBaseHelper.KeyValue<long>(dic, "PageNumber", x => x.ToInt64(ci));
            // The column holds the rotation as an integer, which is converted with ToInt32 and
            // cast to RotateType.
            RotateType = DataBaseHelper.KeyValue<RotateType>(dic, "RotateType", x => (RotateType)x.ToInt32(ci));
            ImageFile = DataBaseHelper.KeyValue<string>(dic, "ImageFile", x => x.ToString());
            OCRTargetFile = DataBaseHelper.KeyValue<string>(dic, "OCRTargetFile", x => x.ToString());
        }
    }
}
