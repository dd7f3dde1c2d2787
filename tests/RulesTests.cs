/*
 * Checks the business-logic helpers and FieldManager: building combinations, spreadsheet-style
 * column letters, the compression-factor mappings for DataMatrix and QR codes, the PRN text
 * written for a layout, and saving and loading a layout as XML. Files that FieldManager writes
 * into AppData are read back to check them.
 */
using BelteNia.BusinessLogic;
using BelteNia.Datalayer;
using BelteNia.Utilities;
using BelteNia.Utils;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace BelteNia.Tests
{
    /// <summary>
    /// Joins the App collection, whose definition turns off parallel runs, because Reset changes
    /// the current directory and environment variables for the whole process.
    /// </summary>
    [Collection("App")]
    public class RulesTests
    {
        public RulesTests()
        {
            // xUnit builds a new instance for each test, so the AppData folder is emptied before
            // every test and no test reads files that another one wrote.
            TestApp.Reset();
        }

        [Fact]
        public void AllCombinationsTakeOneValueFromEachListFirstListSlowest()
        {
            // The first list changes slowest: its 1 is paired with both 5 and 6 before 2 is.
            var combinations = BusinessLogicUtils.AllCombinationsOf(new List<int> { 1, 2 }, new List<int> { 5, 6 });

            Assert.Equal(new[] { "1,5", "1,6", "2,5", "2,6" }, combinations.ConvertAll(c => string.Join(",", c)));
            // With one list, each of its three values becomes its own one-element combination.
            Assert.Equal(3, BusinessLogicUtils.AllCombinationsOf(new List<int> { 3, 4, 5 }).Count);
        }

        [Theory]
        [InlineData("A", 1)]
        [InlineData("Z", 26)]
        [InlineData("AA", 27)]
        [InlineData("AZ", 52)]
        public void LetterCountersRoundTrip(string letters, int number)
        {
            // Letters count from 1 (A is 1, AA is 27), but GetColumnName takes a 0-based index,
            // hence number - 1: index 26 gives AA again.
            Assert.Equal(number, GenericFunctions.AddColFromLetter(letters));
            Assert.Equal(letters, GenericFunctions.GetColumnName(number - 1));
        }

        [Fact]
        public void CompressionFactorRoundTripsForBothSquareCodes()
        {
            // Indices 0 to 6 are the seven selectable factors; each is turned into a size and back
            // for both code types.
            for (int index = 0; index < 7; index++)
            {
                Assert.Equal(index, BusinessLogicUtils.getCompression(BusinessLogicUtils.getCompressionXDatamatrix(index)));
                Assert.Equal(index, BusinessLogicUtils.getCompressionQRCode(BusinessLogicUtils.getCompressionXQrCode(index)));
            }
            // The defaults SwitchFieldToProperties gives a new code are factor x3.
            Assert.Equal("x3", 48.setCompressionDatamatrix());
            Assert.Equal("3", 63.setCompressionQR());
            // Sizes outside x1..x7 (AddCode's 30, Code 128's 96) stay selectable.
            Assert.Equal(0, BusinessLogicUtils.getCompression(30));
            // A size larger than any listed factor selects index 6, the highest one.
            Assert.Equal(6, BusinessLogicUtils.getCompressionQRCode(1000));
        }

        [Fact]
        public void GeneratePrnWritesSettingsAndOneLinePerVisibleField()
        {
            var manager = new FieldManager();
            Field text = manager.AddText();
            Field code = manager.AddCode();
            Field hidden = manager.AddText();
            hidden.Hidden = true;

            manager.GeneratePRN();

            string[] lines = File.ReadAllLines(TestApp.AppData("SlideLabelEdit.prn"));
            // Six setting lines come first and PRINT 1,1 comes last; the hidden third field gets
            // no line, while each visible field gets one with its variable name in angle brackets.
            Assert.Equal(new[] {
                "OUTR \"<L<loader>>\"", "DELAY 200", "DIRECTION 1", "SHIFT 0", "CLS", "CODEPAGE UTF-8",
                "TEXT 10,15,\"3\",0,6,7,1,\"<Text1>\"",
                "DMATRIX 50,50,10,10,c126,x1,r0,0,0,\"<Code1>\"",
                "PRINT 1,1" }, lines);
        }

        [Fact]
        public void EachCodeTypeHasItsCommand()
        {
            var manager = new FieldManager();
            Field code = manager.AddCode();
            code.FieldRender.Orientation = FieldOrientation.Deg90;
            code.FieldRender.XSize = 63;
            code.FieldContent.CodeType = CodeType.QrCode;
            // Deg90 appears as 90 in all three commands, and XSize 63 gives the same 3 that
            // setCompressionQR returns.
            Assert.Equal("QRCODE 50,50,H,3,A,90,M2,\"<Code1>\"", manager.GenerateLine(code));

            code.FieldContent.CodeType = CodeType.Code128;
            Assert.Equal("BARCODE 50,50,\"128\",30,0,90,1,1,\"<Code1>\"", manager.GenerateLine(code));

            code.FieldContent.CodeType = CodeType.ITF25;
            Assert.Equal("BARCODE 50,50,\"25\",30,0,90,2,5,\"<Code1>\"", manager.GenerateLine(code));
        }

        [Fact]
        public void LayoutSurvivesAnXmlRoundTrip()
        {
            var manager = new FieldManager();
            manager.AddText().FieldContent.ContentList = new List<string> { "a", "b" };
            manager.AddCode();
            manager.Layout.Delimiter = ";";
            manager.Layout.ScannerList.Add("Text1");
            manager.Layout.ProtocolList.Add(new Protocol { ProtocolName = "P1" });
            string path = TestApp.AppData("roundtrip.slbl");

            manager.SaveLayout(path);
            Layout loaded = FieldManager.GetLayout(path);

            // Comparing the serialized XML checks every saved property at once, without one assert
            // per field.
            Assert.Equal(XMLSerialization.xmlStringSerialize(manager.Layout), XMLSerialization.xmlStringSerialize(loaded));
            Assert.Equal(new List<string> { "a", "b" }, loaded.Fields[0].FieldContent.ContentList);
        }
    }
}
