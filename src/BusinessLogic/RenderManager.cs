/*
 * Turns a text value into a barcode bitmap in one of four formats (QR, Code 128, Data Matrix,
 * ITF), sized to the image width and height of a GKpictureBox. Each render method builds a fresh
 * writer with options for its format, then encodes the content. If the content is empty or
 * unusable, it encodes a fixed placeholder text instead. The nested BarcodeWriter makes every
 * result a new bitmap copy, which the caller receives on each call.
 */
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;
using ZXing.QrCode;
using ZXing.Rendering;
using BelteNia.Datalayer;

namespace BelteNia.BusinessLogic{
    class RenderManager
    {
        /// <summary>
        /// ZXing's writer, handing back a copy of each code bitmap: libgdiplus neither paints nor
        /// turns (RotateFlip) the bitmap ZXing returns, while a copy with the same pixels it does.
        /// </summary>
        private class BarcodeWriter : ZXing.BarcodeWriter
        {
            /// <summary>
            /// Hides the base Write with `new`, so the copy is made only when the call goes through
            /// this nested type; a variable typed as ZXing.BarcodeWriter would reach the base
            /// method and skip it.
            /// </summary>
            public new Bitmap Write(string contents)
            {
                // The bitmap from ZXing is disposed as soon as its pixels have been copied into
                // the returned one.
                using (Bitmap written = base.Write(contents))
                {
                    return new Bitmap(written);
                }
            }
        }

        /// <summary>
        /// Uses the highest error-correction level (H) with no quiet-zone margin. Null or empty
        /// content encodes the placeholder "datamatrix". There is no try here, so an encoding
        /// exception reaches the caller.
        /// </summary>
        public static Bitmap RenderQrCode(GKpictureBox pictureBox, string content) {
            var barcodeWriter = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions
                {
                    Height = pictureBox.ImageHeight,
                    Width = pictureBox.ImageWidth,
                    PureBarcode = true, 
                    ErrorCorrection = ZXing.QrCode.Internal.ErrorCorrectionLevel.H,
                    Margin = 0,
                }
            };

            if (!string.IsNullOrEmpty(content))
            {
                return barcodeWriter.Write(content);
            }
            else
            {
                return barcodeWriter.Write("datamatrix");
            }
        }
        /// <summary>
        /// Only the general Height, Width and PureBarcode options are set on the options object.
        /// </summary>
        public static Bitmap Render128code(GKpictureBox pictureBox, string content)
        {
            var barcodeWriter = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new DatamatrixEncodingOptions
                {
                    Height = pictureBox.ImageHeight,
                    Width = pictureBox.ImageWidth,
                    PureBarcode = true,
                }
                
            };

            if (!string.IsNullOrEmpty(content))
            {
                try
                {
                    return barcodeWriter.Write(content);
                }
                catch {
                    return barcodeWriter.Write("null");
                }
                
            }
            else
            {
                return barcodeWriter.Write("datamatrix");
            }
        }
        public static Bitmap RenderDatamatrix(GKpictureBox pictureBox, string content)
        {
            var barcodeWriter = new BarcodeWriter
            {
                Format = BarcodeFormat.DATA_MATRIX,
                Options = new DatamatrixEncodingOptions
                {
                    Height = pictureBox.ImageHeight,
                    Width = pictureBox.ImageWidth,
                    SymbolShape = ZXing.Datamatrix.Encoder.SymbolShapeHint.FORCE_SQUARE
                }
            };
            // Only the Data Matrix method replaces the renderer, setting the bitmap resolution to
            // 50 DPI on both axes.
            barcodeWriter.Renderer = new ZXing.Rendering.BitmapRenderer {
                DpiX = 50,
                DpiY = 50
            };
            if (!string.IsNullOrEmpty(content))
            {
                try
                {
                    return barcodeWriter.Write(content);
                }
                catch
                {
                    return barcodeWriter.Write("null");
                }

            }
            else
            {
                return barcodeWriter.Write("datamatrix");
            }
        }
        public static Bitmap RenderItf25code(GKpictureBox pictureBox, string content)
        {
            var barcodeWriter = new BarcodeWriter
            {
                Format = BarcodeFormat.ITF,
                Options = new DatamatrixEncodingOptions
                {
                    Height = pictureBox.ImageHeight,
                    Width = pictureBox.ImageWidth,
                    PureBarcode = true,
                }

            };

            // ITF encodes digits in pairs, so odd-length content is rejected before encoding:
            // "1234" is encoded, while "123" renders "00". Even-length content that still fails,
            // such as content with letters, falls back to "00" in the catch.
            if (!string.IsNullOrEmpty(content) && content.Length % 2 == 0)
            {
                try
                {
                    return barcodeWriter.Write(content);
                }
                catch
                {
                    return barcodeWriter.Write("00");
                }

            }
            else
            {
                return barcodeWriter.Write("00");
            }
        }
    }
}
