/*
 * One test per job of the model library, each through the row classes as a caller builds them
 * from database rows, then the rules the jobs rest on: missing and DBNull columns, and the text
 * form of DBRect with its null and error cases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ReceiptDB.Model;
using Xunit;

namespace ReceiptDB.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Builds the four-column row shared by the currency, payment account and payment method
        /// tests, with every number boxed as long.
        /// </summary>
        private static Dictionary<string, object> Row(long id, string value, long isPreset, long isVisible) =>
            new Dictionary<string, object> { ["Id"] = id, ["Value"] = value, ["IsPreset"] = isPreset, ["IsVisible"] = isVisible };

        /// <summary>
        /// Attaches the handler before returning, so the returned list fills as later assignments
        /// raise PropertyChanged. Call it after construction and before the assignments whose names
        /// should be recorded.
        /// </summary>
        private static List<string> Changes(INotifyPropertyChanged model)
        {
            var names = new List<string>();
            model.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            return names;
        }

        [Fact]
        public void CurrencyInfo_ReadsRow()
        {
            var c = new CurrencyInfo(Row(3, "JPY", 1, 0));
            // The tuple compares all four fields in one assertion: IsPreset 1 must read as true
            // and IsVisible 0 as false.
            Assert.Equal((3L, "JPY", true, false), (c.Id, c.Value, c.IsPreset, c.IsVisible));
            Assert.Equal("JPY", c.ToString());
        }

        [Fact]
        public void PaymentAccountInfo_FromTextAndRow()
        {
            var typed = new PaymentAccountInfo("Bank");
            // Built from text alone, the account is expected to have Id 0, to not be a preset and
            // to be visible, with ToString giving the text.
            Assert.Equal((0L, false, true, "Bank"), (typed.Id, typed.IsPreset, typed.IsVisible, typed.ToString()));
            var row = new PaymentAccountInfo(Row(7, "Card", 1, 0));
            Assert.Equal((7L, "Card", true, false), (row.Id, row.ToString(), row.IsPreset, row.IsVisible));
        }

        [Fact]
        public void PaymentMethodInfo_FromTextAndRow()
        {
            // Same expectations as the account test, so the two classes are held to one rule for
            // typed entries and for rows.
            var typed = new PaymentMethodInfo("Cash");
            Assert.Equal((0L, false, true, "Cash"), (typed.Id, typed.IsPreset, typed.IsVisible, typed.ToString()));
            var row = new PaymentMethodInfo(Row(2, "Credit", 1, 0));
            Assert.Equal((2L, "Credit", true, false), (row.Id, row.ToString(), row.IsPreset, row.IsVisible));
        }

        [Fact]
        public void LastVendorSet_ReadsRow()
        {
            var v = new LastVendorSet(new Dictionary<string, object>
            {
                ["Vendor"] = "Shop", ["Category"] = "Food", ["SubCategory"] = "Lunch", ["Description"] = "Work"
            });
            Assert.Equal(("Shop", "Food", "Lunch", "Work"), (v.Vendor, v.Category, v.SubCategory, v.Description));
        }

        [Fact]
        public void ImageInfo_FromValuesAndRow_NotifiesRealChanges()
        {
            // The four-argument constructor is expected to start at page 1.
            var typed = new ImageInfo(1, 10, "a.png", "a_ocr.png");
            Assert.Equal((1L, 10L, 1L, "a.png", "a_ocr.png"),
                (typed.Id, typed.ReceiptId, typed.PageNumber, typed.ImageFile, typed.OCRTargetFile));

            var image = new ImageInfo(new Dictionary<string, object>
            {
                ["Id"] = 4L, ["ReceiptId"] = 9L, ["PageNumber"] = 2L, ["RotateType"] = 3L,
                ["ImageFile"] = "b.png", ["OCRTargetFile"] = "b_ocr.png"
            });
            // RotateType column 3 must read as Rotate270, the enum member with that numeric value.
            Assert.Equal((4L, 9L, 2L, RotateType.Rotate270, "b.png", "b_ocr.png"),
                (image.Id, image.ReceiptId, image.PageNumber, image.RotateType, image.ImageFile, image.OCRTargetFile));

            // Each property is set twice to the same value. Only the first of each pair may
            // notify, so the list holds one name per property in assignment order.
            var names = Changes(image);
            image.RotateType = RotateType.Rotate90;
            image.RotateType = RotateType.Rotate90;
            image.ReceiptId = 11;
            image.ReceiptId = 11;
            Assert.Equal(new[] { "RotateType", "ReceiptId" }, names);
        }

        /// <summary>
        /// Note is a minimal subclass with a single property routed through SetProperty, so the
        /// base class's notification rule is tested apart from any model.
        /// </summary>
        private class Note : NotificationModelBase
        {
            private string _text;
            public string Text { get { return _text; } set { SetProperty(ref _text, value); } }
        }

        [Fact]
        public void NotificationModelBase_RaisesOnlyOnRealChange()
        {
            var note = new Note();
            var names = Changes(note);
            // Null over the initial null and "a" over "a" are no change and must stay silent. Only
            // the change to "a" and the change back to null are recorded.
            note.Text = null;
            note.Text = "a";
            note.Text = "a";
            note.Text = null;
            Assert.Equal(new[] { "Text", "Text" }, names);
        }

        [Fact]
        public void DBRect_WritesAndReadsText()
        {
            Assert.Equal("2,10,20,300,40", new DBRect(2, 10, 20, 300, 40).DataBaseString());
            // Spaces around the numbers must be ignored when parsing.
            var r = DBRect.Create(" 2, 10 ,20,300, 40 ");
            Assert.Equal((2, 10, 20, 300, 40), (r.Page, r.X, r.Y, r.Width, r.Height));
        }

        [Fact]
        public void MissingAndDBNullColumns_GiveDefaults()
        {
            // Value is DBNull, IsPreset is null and IsVisible is absent, covering all three empty
            // forms. Each is expected to give its default, while Id 5 still reads normally.
            var c = new CurrencyInfo(new Dictionary<string, object> { ["Id"] = 5L, ["Value"] = DBNull.Value, ["IsPreset"] = null });
            Assert.Equal((5L, null, false, false), (c.Id, c.Value, c.IsPreset, c.IsVisible));
        }

        [Fact]
        public void DBRect_EmptyAndMalformedText()
        {
            // With position and size all zero, the text is empty even though the page is 3.
            Assert.Equal("", new DBRect(3, 0, 0, 0, 0).DataBaseString());
            Assert.Null(DBRect.Create(""));
            Assert.Null(DBRect.Create(null));
            // Too few fields gives null, whereas a field that is not a number throws
            // FormatException.
            Assert.Null(DBRect.Create("1,2,3,4"));
            Assert.Throws<FormatException>(() => DBRect.Create("1,2,x,4,5"));
        }
    }
}
