/*
 * A caller of the model library: builds rows as a database reader hands them over, makes the
 * models from them, watches an ImageInfo for changes and round-trips a DBRect through its text.
 */
using System;
using System.Collections.Generic;
using ReceiptDB.Model;

namespace ReceiptDB.Example
{
    internal static class Program
    {
        private static void Main()
        {
            // Integer columns are boxed as long (the L suffix) and the flags as 0 or 1, which is
            // the shape these rows are built in here.
            var currencyRow = new Dictionary<string, object> { ["Id"] = 1L, ["Value"] = "JPY", ["IsPreset"] = 1L, ["IsVisible"] = 1L };
            var methodRow = new Dictionary<string, object> { ["Id"] = 2L, ["Value"] = "Credit card", ["IsPreset"] = 0L, ["IsVisible"] = 1L };
            var accountRow = new Dictionary<string, object> { ["Id"] = 3L, ["Value"] = "Savings", ["IsPreset"] = 0L, ["IsVisible"] = 0L };
            // Description is DBNull.Value rather than text, so the output below falls back to
            // "(null)" whenever Description reads back as null.
            var vendorRow = new Dictionary<string, object>
            {
                ["Vendor"] = "Corner Bakery", ["Category"] = "Food", ["SubCategory"] = "Bread", ["Description"] = DBNull.Value
            };
            var imageRow = new Dictionary<string, object>
            {
                ["Id"] = 10L, ["ReceiptId"] = 100L, ["PageNumber"] = 1L, ["RotateType"] = 0L,
                ["ImageFile"] = "r100_1.png", ["OCRTargetFile"] = "r100_1_ocr.png"
            };

            var currency = new CurrencyInfo(currencyRow);
            var method = new PaymentMethodInfo(methodRow);
            var account = new PaymentAccountInfo(accountRow);
            var vendor = new LastVendorSet(vendorRow);
            var image = new ImageInfo(imageRow);

            Console.WriteLine($"Currency: {currency} (Id {currency.Id}, preset {currency.IsPreset}, visible {currency.IsVisible})");
            Console.WriteLine($"Payment method: {method} (Id {method.Id}, visible {method.IsVisible})");
            Console.WriteLine($"Payment account: {account} (Id {account.Id}, visible {account.IsVisible})");
            Console.WriteLine($"Last vendor: {vendor.Vendor} / {vendor.Category} / {vendor.SubCategory} / {vendor.Description ?? "(null)"}");
            Console.WriteLine($"Image: Id {image.Id}, receipt {image.ReceiptId}, page {image.PageNumber}, {image.RotateType}, {image.ImageFile}");

            // The handler is attached after construction, so anything set by the constructor has
            // no listener; only the two assignments below can print. Each one is a real change:
            // RotateType goes from None to Rotate90 and ReceiptId from 100 to 101. So each should
            // print one line.
            image.PropertyChanged += (sender, e) => Console.WriteLine($"Changed: {e.PropertyName}");
            image.RotateType = RotateType.Rotate90;
            image.ReceiptId = 101;

            // The arguments are page, x, y, width and height, so the text is "2,10,20,300,40". A
            // rect whose position and size are all zero writes empty text, and Create gives null
            // for empty text. So the read-back below relies on these values being nonzero.
            var text = new DBRect(2, 10, 20, 300, 40).DataBaseString();
            var rect = DBRect.Create(text);
            Console.WriteLine($"DBRect text: {text}");
            Console.WriteLine($"DBRect read back: page {rect.Page}, ({rect.X},{rect.Y}) {rect.Width}x{rect.Height}");
        }
    }
}
